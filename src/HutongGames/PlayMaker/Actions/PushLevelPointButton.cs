/*
 * FSM action that forwards a level-up button press for one of four stats, chosen by the enum, to
 * GameManager.
 */
using System;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class PushLevelPointButton : FsmStateAction
	{
		public Type type;

		public override void OnEnter()
		{
			// Unlike AddSkillLv, this action changes no level itself. Each case only calls the
			// matching GameManager handler.
			switch(this.type)
			{
			case Type.ATK:
				SingletonMonoBehaviour<GameManager>.Instance.PushLevelUpAtk();
				break;
			case Type.DEF:
				SingletonMonoBehaviour<GameManager>.Instance.PushLevelUpDef();
				break;
			case Type.HEAL:
				SingletonMonoBehaviour<GameManager>.Instance.PushLevelUpHeal();
				break;
			case Type.STAMINA:
				SingletonMonoBehaviour<GameManager>.Instance.PushLevelUpStamina();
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
