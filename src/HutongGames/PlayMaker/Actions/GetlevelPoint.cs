/*
 * FSM action that asks the GameManager singleton for the current level points and stores them.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetlevelPoint : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = SingletonMonoBehaviour<GameManager>.Instance.GetLevelPoint();
			base.Finish();
		}
	}
}
