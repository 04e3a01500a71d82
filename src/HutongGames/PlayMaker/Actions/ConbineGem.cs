/*
 * FSM action that passes the base and child inventory IDs to Gem.Conbine and stores the inventory
 * ID it returns.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class ConbineGem : FsmStateAction
	{
		public FsmInt baseID;
		public FsmInt childID;
		[Tooltip("合成で出来たGemのインベントリID -1なら失敗")]
		public FsmInt storeResult;

		public override void OnEnter()
		{
			this.storeResult.Value = Gem.Conbine(baseID.Value,childID.Value);
			base.Finish();
		}
	}
}
