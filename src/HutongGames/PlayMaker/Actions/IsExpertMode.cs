/*
 * Two actions that read and write the expert mode flag through GameData; each finishes on entry.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class IsExpertMode : FsmStateAction
	{
		public FsmBool storeResult;
	 
		public override void OnEnter ()
		{
			storeResult.Value = GameData.IsExpertMode();
			Finish ();
		}	 
	}

	[ActionCategory("Rebuild")]
	public class SetExpertMode : FsmStateAction
	{
		public FsmBool isExpert;
	 
		public override void OnEnter ()
		{
			GameData.SetExpertMode (isExpert.Value);
			Finish ();
		}	 
	}
}
