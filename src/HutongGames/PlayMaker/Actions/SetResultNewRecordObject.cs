using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetResultNewRecordObject : FsmStateAction
	{
		// Code that runs on entering the state.
		public override void OnEnter()
		{
			// Defers to the game manager and finishes at once.
			GameManager.Instance.SetResultNewRecordObject ();
			Finish();
		}	 
	}
}
