/*
 * Opens a fixed external web page with Application.OpenURL and finishes at once.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// SymeRen Twitter
	/// </summary>
	[ActionCategory("Rebuild")]
	public class OpenSymeRenTwitter : FsmStateAction
	{
		public override void OnEnter ()
		{
			Application.OpenURL ("https://twitter.com/symeren");
			Finish ();
		}
	}
}
