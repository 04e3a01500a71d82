/*
 * FSM action that reads the league string from obscured prefs and maps it to an ID through
 * Ranking.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetLeagueID : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = Ranking.GetLeagueID(ObscuredPrefs.GetString("league"));
			base.Finish();
		}
	}
}
