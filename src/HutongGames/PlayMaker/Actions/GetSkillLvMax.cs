/*
 * FSM action that uses the row count of the SkillUpData table as the highest skill level.
 */
using Google2u;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetSkillLvMax : FsmStateAction
	{
		public FsmInt storeResult;
		public override void OnEnter()
		{
			this.storeResult.Value = SkillUpData.Instance.Rows.Count;
			
			base.Finish();
		}
	}
}
