/*
 * Copies the game clear count from GameData into an FSM int and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGameClearCount : FsmStateAction
	{
		public FsmInt storeResult;
		
	 
		public override void OnEnter ()
		{
			storeResult.Value = GameData.GetGameClearCount ();
			Finish ();
		}	 
	}
}
