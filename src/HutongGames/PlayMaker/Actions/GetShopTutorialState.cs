/*
 * Copies the shop tutorial state from GameData into an FSM int and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetShopTutorialState : FsmStateAction
	{
		public FsmInt storeResult;
		
	 
		public override void OnEnter ()
		{
			storeResult.Value = GameData.GetShopTutorialState ();
			Finish ();
		}	 
	}
}
