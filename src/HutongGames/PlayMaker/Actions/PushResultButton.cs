/*
 * FSM action that routes a press on one of several result buttons, named by the enum, to its
 * handler, then finishes.
 */
using System;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class PushResultButton : FsmStateAction
	{
		[RequiredField]
		public Type type;

		public override void OnEnter()
		{
			// Every case except SHARE hands off to GameManager. SHARE instead shares image.png
			// through GlobalManager and plays the common button sound directly, the same two calls
			// PushShareButton makes after its one-frame wait.
			switch(this.type)
			{
			case Type.NEXT:
				SingletonMonoBehaviour<GameManager>.Instance.PushResultNext();
				break;
			case Type.SHARE:
				SingletonMonoBehaviour<GlobalManager>.Instance.Share("image.png");
				SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1f);
				break;
			case Type.WALL:
				SingletonMonoBehaviour<GameManager>.Instance.PushWall();
				break;
			case Type.SHOP:
				SingletonMonoBehaviour<GameManager>.Instance.PushShop();
				break;
			case Type.TITLE:
				SingletonMonoBehaviour<GameManager>.Instance.PushTitle();
				break;
			case Type.RETRY:
				SingletonMonoBehaviour<GameManager>.Instance.PushRetry();
				break;
			case Type.RETRY_LIFE_HEAL_BY_AD:
				SingletonMonoBehaviour<GameManager>.Instance.PushRetryLifeHealByAD();
				break;
			case Type.RETRY_LIFE_HEAL_BY_GOLD:
				SingletonMonoBehaviour<GameManager>.Instance.PushRetryLifeHealByGold();
				break;
			}
			
			base.Finish();
		}
		public enum Type
		{
			NEXT,
			SHARE,
			WALL,
			SHOP,
			TITLE,
			RETRY,
			RETRY_LIFE_HEAL_BY_AD,
			RETRY_LIFE_HEAL_BY_GOLD
		}
	}
}
