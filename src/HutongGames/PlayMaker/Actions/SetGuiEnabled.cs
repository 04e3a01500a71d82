/*
 * FSM action that sets Unity's GUI.enabled from its flag on every OnGUI call while the state is
 * active. It never finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[Tooltip("Set this value to false to disable all GUI interaction. All controls will be draw semi-transparently, and will not respond to user input.")]
	[ActionCategory(ActionCategory.GUI)]
	public class SetGuiEnabled : FsmStateAction
	{
		[RequiredField]
		public FsmBool enabled;
		public override void Reset()
		{
			// Defaults to true, so a freshly added action leaves the GUI usable.
			this.enabled = true;
		}

		public override void OnGUI()
		{
			GUI.enabled = this.enabled.Value;
		}
	}
}
