/*
 * FSM action that saves the chosen character ID to obscured prefs under chara_id, where GetCharaID
 * reads it back.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class SetCharaID : FsmStateAction
	{
		public FsmInt charaID;

		public override void OnEnter()
		{
			ObscuredPrefs.SetInt("chara_id", this.charaID.Value);
			base.Finish();
		}
	}
}
