/*
 * Calls GameManager.Instance.StartEnding once on entering the state and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// エンディング開始
	/// </summary>
	[ActionCategory("Rebuild")]
	public class StartEnding : FsmStateAction
	{
		public override void OnEnter ()
		{
			GameManager.Instance.StartEnding ();
			Finish ();
		}
	}
}
