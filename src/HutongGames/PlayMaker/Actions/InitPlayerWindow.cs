/*
 * Records in ObscuredPrefs what the player info view should show: a rank under "view_rank" and,
 * when the target is not a ranking list item, record data under "view_data".
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// プレイヤー情報ビューを初期化.
	/// </summary>
	[ActionCategory("Rebuild")]
	public class InitPlayerWindow : FsmStateAction
	{
		public FsmOwnerDefault gameObject;


		public override void OnEnter ()
		{
			GameObject go = Fsm.GetOwnerDefaultTarget (gameObject);
			InfiniteScrollItemRanking item = go.GetComponent<InfiniteScrollItemRanking> ();
			int viewRank = 0;
			// A ranking list item gives its id as the rank and leaves view_data untouched;
			// otherwise the rank is -1 and view_data comes from ResultRanking or, without it, the
			// saved high-ranking JSON.
			if (item) {
				//   ユーザランキングより
				viewRank = item.id;
			} else {
				//   ユーザランキング以外から

				// レコード情報
				viewRank = -1;
				ResultRanking result = go.GetComponent<ResultRanking> ();
				if (result) {
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString ("view_data",
						LitJson.JsonMapper.ToJson (result.GetData ()));
				} else {
					string json = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString ("ranking_data_high");
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString ("view_data", json);
				}
			}

			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("view_rank", viewRank);

			Finish ();
		}
	}
}
