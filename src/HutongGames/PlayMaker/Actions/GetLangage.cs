/*
 * FSM action that converts the stored language into its integer ID through AppUtil and stores that
 * ID.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetLangage : FsmStateAction
	{
		[Tooltip("LangID")]
		public FsmInt storeResult;
		public override void OnEnter()
		{
			storeResult.Value = AppUtil.GetLanguageCode(GameData.GetLangueage());
			base.Finish();
		}
	}
}
