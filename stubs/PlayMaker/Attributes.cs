// Stand-in for the PlayMaker editor attributes (HutongGames.PlayMaker.ActionCategoryAttribute,
// TooltipAttribute, RequiredFieldAttribute, UIHintAttribute, ActionSectionAttribute): data only.
using System;

namespace HutongGames.PlayMaker
{
	/// <summary>
	/// Only five categories here; PlayMaker's ActionCategory has many more, so an action naming any
	/// other will not compile against this stub.
	/// </summary>
	public enum ActionCategory
	{
		Audio,
		GameObject,
		GUI,
		GUIElement,
		RectTransform
	}

	public enum UIHint
	{
		Variable,
		FsmEvent
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(string category)
		{
			Category = category;
		}

		public ActionCategoryAttribute(ActionCategory category)
		{
			Category = category.ToString();
		}

		public string Category { get; }
	}

	// Found before UnityEngine.TooltipAttribute by code inside namespace HutongGames.PlayMaker.*.
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text)
		{
			Text = text;
		}

		public string Text { get; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RequiredFieldAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class UIHintAttribute : Attribute
	{
		public UIHintAttribute(UIHint hint)
		{
			Hint = hint;
		}

		public UIHint Hint { get; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ActionSectionAttribute : Attribute
	{
		public ActionSectionAttribute(string section)
		{
			Section = section;
		}

		public string Section { get; }
	}
}
