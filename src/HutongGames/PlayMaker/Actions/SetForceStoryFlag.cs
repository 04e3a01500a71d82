/*
 * FSM action that writes the force-story flag into GameData, where GetForceStoryFlag reads it.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetForceStoryFlag : FsmStateAction
	{
		public FsmBool enable;

		public override void OnEnter()
		{
			GameData.SetForceStory(enable.Value);
			base.Finish();
		}
	}
}
