/*
 * Writes the FSM int to GameData as the shop tutorial state and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetShopTutorialState : FsmStateAction
	{
		public FsmInt state;
		
	 
		public override void OnEnter ()
		{
			GameData.SetShopTutorialState (state.Value);
			Finish ();
		}	 
	}
}
