/*
 * FSM action that copies GameData.CanBonusGet into storeResult, either once or, with everyFrame
 * set, again on every update until the state exits.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class CanBonusGet : FsmStateAction
	{
		public bool everyFrame;
		public FsmBool storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.CanBonusGet();
			if (!this.everyFrame)
			{
				base.Finish();
			}
		}

		public override void OnUpdate()
		{
			this.storeResult.Value = GameData.CanBonusGet();
		}
	}
}
