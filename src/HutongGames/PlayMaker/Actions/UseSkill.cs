using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// Passes the button id straight to the game manager and finishes in the same frame.
	/// </summary>
	[ActionCategory("Rebuild")]
	public class UseSkill : FsmStateAction
	{
		public FsmInt button_id;
		
		// Code that runs on entering the state.
		public override void OnEnter()
		{
			GameManager.Instance.UseSkill (button_id.Value);
			Finish();
		}
	}
}
