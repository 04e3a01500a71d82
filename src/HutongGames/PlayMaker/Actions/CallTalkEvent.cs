/*
 * FSM action that runs a talk by adding a TalkEvent component to the owner. It stays active until
 * that component calls End, which removes the component, sends eventEnd and finishes.
 */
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
		
		void End()
		{
			var go = Fsm.GetOwnerDefaultTarget(gameObject);
			var talk = go.GetComponent<TalkEvent>();
			UnityEngine.Object.Destroy(talk);
			Fsm.Event(eventEnd);
			Finish();
		}
		
		public override void OnEnter()
		{
			var go = Fsm.GetOwnerDefaultTarget(gameObject);
			var talk = go.AddComponent<TalkEvent>();
			// End is handed over as the completion callback, so OnEnter itself never finishes the
			// state.
			talk.Talk(str.Value,go,cursorObject.Value,End,waitRate.Value);
		}
	}
}
