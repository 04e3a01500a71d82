// Stand-in for PlayMaker's state loop (HutongGames.PlayMaker), one action at a time: attach the
// action to the owner's FSM, OnEnter, then each engine frame OnUpdate/OnGUI until it finishes.
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public static class ActionRunner
	{
		// Returns Finished. An event reaching the FSM during the run also ends it (its transition
		// leaves the state), as does running out of frames.
		public static bool Run(FsmStateAction action, GameObject owner, int maxFrames = 3000)
		{
			PlayMakerFSM component = owner.GetComponent<PlayMakerFSM>();
			if (component == null)
				component = owner.AddComponent<PlayMakerFSM>();
			Fsm fsm = component.Fsm;
			int eventCount = fsm.SentEvents.Count;
			action.Fsm = fsm;
			action.Finished = false;

			action.OnEnter();
			for (int frame = 0; frame < maxFrames && !action.Finished && fsm.SentEvents.Count == eventCount; frame++)
			{
				EngineLoop.Step();
				if (action.Finished || fsm.SentEvents.Count != eventCount)
					break;
				action.OnUpdate();
				if (!action.Finished)
					action.OnGUI();
			}
			action.OnExit();
			return action.Finished;
		}
	}
}
