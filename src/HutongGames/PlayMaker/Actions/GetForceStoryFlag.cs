/*
 * FSM action that reads the force-story flag that SetForceStoryFlag writes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetForceStoryFlag : FsmStateAction
	{
		public FsmBool storeResult;
		
		public override void OnEnter()
		{
			storeResult.Value = GameData.IsForceStory();
			base.Finish();
		}
	}
}
