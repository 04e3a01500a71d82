/*
 * FSM action that reads the current level of one of four skills, picked by the enum, into
 * storeResult.
 */
using System;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class GetSkillLv : FsmStateAction
	{
		public Type type;
		public FsmInt storeResult;
		public override void OnEnter()
		{
			// These cases mirror AddSkillLv, so ATK here reads the same level that AddSkillLv's
			// ATK case increments.
			switch(this.type)
			{
			case Type.ATK:
				this.storeResult.Value = GameData.GetAtkEnemyLv();
				break;
			case Type.DEF:
				this.storeResult.Value = GameData.GetDefLv();
				break;
			case Type.HEAL:
				this.storeResult.Value = GameData.GetHealLv();
				break;
			case Type.STAMINA:
				this.storeResult.Value = GameData.GetStaminaLv();
				break;
			}
			
			base.Finish();
		}

		public enum Type
		{
			ATK,
			DEF,
			HEAL,
			STAMINA
		}
	}
}
