/*
 * Pushes the target GameObject onto GlobalManager's dialog stack, from which PopDialog removes it.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// STACKにダイアログを追加.
	/// </summary>
	[ActionCategory("Rebuild")]
	public class PushDialog : FsmStateAction
	{
		public FsmOwnerDefault gameObject;
		
		public override void OnEnter ()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget (gameObject);
			var dialogs = GlobalManager.Instance.stackDialogs;
			// Duplicates are skipped, so pushing a dialog that is already stacked does not move it
			// to the top.
			if (false == dialogs.Contains (go)) {
				dialogs.Add (go);
			}
			Finish ();
		}
	}
}
