using System;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class CallTalkEvent : FsmStateAction
	{
		public FsmFloat waitRate = 1.0f;
		
		public FsmOwnerDefault gameObject;
		
		public FsmGameObject cursorObject;
		
		public FsmString str;
		public FsmEvent eventEnd;
		
		/// <summary>
		/// Removes the TalkEvent added in OnEnter before sending eventEnd.
		/// </summary>
		void End()
		{
			var obj = Fsm.GetOwnerDefaultTarget(gameObject);
			var talk = obj.GetComponent<TalkEvent>();
			UnityEngine.Object.Destroy(talk);
			Fsm.Event(eventEnd);
			Finish();
		}
		
		/// <summary>
		/// Does not finish here; the state stays until TalkEvent calls End.
		/// </summary>
		public override void OnEnter()
		{
			var obj = Fsm.GetOwnerDefaultTarget(gameObject);
			var talk = obj.AddComponent<TalkEvent>();
			talk.Talk(str.Value,obj,cursorObject.Value,End,waitRate.Value);
		}
	}
}
