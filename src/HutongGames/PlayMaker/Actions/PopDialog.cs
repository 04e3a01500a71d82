/*
 * Removes the most recently pushed dialog from GlobalManager's dialog stack; an empty stack is
 * left as it is.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// STACKにダイアログを削除.
	/// </summary>
	[ActionCategory("Rebuild")]
	public class PopDialog : FsmStateAction
	{
		public override void OnEnter ()
		{
			var dialogs = GlobalManager.Instance.stackDialogs;
		if (dialogs.Count > 0) {
			dialogs.RemoveAt (dialogs.Count - 1);
		}
		Finish ();
		}
	}
}
