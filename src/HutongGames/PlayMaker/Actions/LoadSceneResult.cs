/*
 * FSM action that has FadeManager load the Result scene, passing 0.5 along with the scene name.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class LoadSceneResult : FsmStateAction
	{
		public override void OnEnter()
		{
			SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Result",0.5f);
			base.Finish();
		}
	}
}
