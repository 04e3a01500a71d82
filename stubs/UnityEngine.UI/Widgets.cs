// Stand-in for the UnityEngine.UI widgets (Unity UI): Text, Image, Selectable, ColorBlock, Button,
// Slider, Scrollbar, InputField, ScrollRect. Plain data holders with the members the scripts call;
// the ranges are Unity's (a Scrollbar's value and an Image's fillAmount in 0..1).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		string shown = "";

		public virtual string text
		{
			get { return shown; }
			set { shown = value ?? ""; }
		}
	}

	public class Image : Graphic
	{
		float fill = 1f;

		public Sprite sprite { get; set; }

		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp01(value); }
		}
	}

	public struct ColorBlock
	{
		public Color disabledColor;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;

		// A disabled control is shown greyed and half clear.
		public ColorBlock colors { get; set; } = new ColorBlock { disabledColor = new Color(0.8f, 0.8f, 0.8f, 0.5f) };
	}

	public class Button : Selectable
	{
	}

	public class Slider : Selectable
	{
		float current;

		public float minValue { get; set; } = 0f;

		public float maxValue { get; set; } = 1f;

		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}

	public class Scrollbar : Selectable
	{
		float current;

		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp01(value); }
		}
	}

	public class InputField : Selectable
	{
		string typed = "";

		public string text
		{
			get { return typed; }
			set { typed = value ?? ""; }
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public enum MovementType
		{
			Unrestricted,
			Elastic,
			Clamped,
		}

		public MovementType movementType { get; set; } = MovementType.Elastic;
	}
}
