/*
 * FSM action that forwards an NPC step request to the GameManager singleton, then finishes.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class RequestNpcStep : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<GameManager>.Instance.RequestNpcStep();
			base.Finish();
		}
	}
}
