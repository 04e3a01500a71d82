/*
 * FSM action that reads a character's level from obscured prefs using a key built for that
 * character.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetCharaLevel : FsmStateAction
	{
		public FsmInt charaID;
		public FsmInt storeResult;

		public override void OnEnter()
		{
			// The ID is appended to the key, so character 3 reads chara_level_3.
			this.storeResult.Value = ObscuredPrefs.GetInt("chara_level_" + this.charaID.Value.ToString());
			base.Finish();
		}
	}
}
