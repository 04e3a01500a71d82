/*
 * FSM action that reads the chosen character ID from obscured prefs under the key chara_id, which
 * SetCharaID writes.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetCharaID : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = ObscuredPrefs.GetInt("chara_id");
			base.Finish();
		}
	}
}
