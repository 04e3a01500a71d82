/*
 * FSM action that stores the current gem equip limit from GameData.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetGemEquipLimit : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = GameData.GetGemEquipLimit();
			base.Finish();
		}
	}
}
