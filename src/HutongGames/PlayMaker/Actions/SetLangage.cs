/*
 * FSM action that converts an integer language ID through AppUtil and stores the resulting
 * language in GameData.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetLangage : FsmStateAction
	{
		[Tooltip("LangID")]
		public FsmInt code;
		
		public override void OnEnter()
		{
			GameData.SetLanguage(AppUtil.GetLanguage(code.Value));
			base.Finish();
		}
	}
}
