/*
 * FSM action that raises one of four skill levels by one and refreshes the level meter on the
 * owner object. The enum field picks which level, and the action finishes right away.
 */
using System;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class AddSkillLv : FsmStateAction
	{
		[Tooltip("SkillUpButton")]
		[RequiredField]
		public FsmOwnerDefault gameObject;

		[RequiredField]
		public Type type;

		public override void OnEnter()
		{
			GameObject ownerDefaultTarget = base.Fsm.GetOwnerDefaultTarget(this.gameObject);

			// Each case does the same three steps for its own level: increment it through
			// GameData, read the new value back, and pass that value to GameManager so the meter
			// under the target's transform matches. For example, DEF at 2 becomes 3 and the meter
			// gets 3. An unmatched value changes nothing but still finishes.
			switch(this.type)
			{
			case Type.ATK:
				{
					GameData.AddAtkEnemyLv();

					int nowLv = GameData.GetAtkEnemyLv();
					SingletonMonoBehaviour<GameManager>.Instance.SetSkillUpMeter(ownerDefaultTarget.transform, nowLv, string.Empty);
				}
				break;
			case Type.DEF:
				{
					GameData.AddDefLv ();

					int nowLv = GameData.GetDefLv();
					SingletonMonoBehaviour<GameManager>.Instance.SetSkillUpMeter(ownerDefaultTarget.transform, nowLv, string.Empty);
				}
				break;
			case Type.HEAL:
				{
					GameData.AddHealLv ();

					int nowLv = GameData.GetHealLv();
					SingletonMonoBehaviour<GameManager>.Instance.SetSkillUpMeter(ownerDefaultTarget.transform, nowLv, string.Empty);
				}
				break;
			case Type.STAMINA:
				{
					GameData.AddStaminaLv ();

					int nowLv = GameData.GetStaminaLv();
					SingletonMonoBehaviour<GameManager>.Instance.SetSkillUpMeter(ownerDefaultTarget.transform, nowLv, string.Empty);
				}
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
