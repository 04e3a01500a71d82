/*
 * Starts a download of the high ranking for a chosen league and waits for it to end; a second
 * action reads the stored high rank into an FSM int.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// High.
	/// </summary>
	[ActionCategory("Rebuild")]
	public class DownloadRankingHigh : FsmStateAction
	{
		public FsmInt leagueID;
	
		public override void OnEnter ()
		{
			// Ranking リーグ
			string league = Ranking.GetLeagueString (leagueID.Value);
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString ("view_league", league);
			System.Collections.IEnumerator co = Ranking.Instance.CoDownloadRanking (Ranking.NodeType.HIGH, league);
			Ranking.Instance.StartCoroutine (co);
		}
	
		public override void OnUpdate ()
		{
			// Finish is left to OnUpdate, so the state stays on this action, checked each frame,
			// until Ranking reports that no download is running.
			if (!Ranking.Instance.IsDonwloading ()) {
				Finish ();
			}
		}
	}

	[ActionCategory("Rebuild")]
	public class GetRankingRankHigh : FsmStateAction
	{
		public FsmInt storeResult;
		
		public override void OnEnter ()
		{
			storeResult.Value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("high_rank");
			
			Finish ();
		}
	}
}
