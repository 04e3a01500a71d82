// Stand-in for PlayMakerFSM and PlayMakerGlobals (PlayMaker, global namespace as in PlayMaker):
// the component that owns an Fsm; SendEvent records each event name on Fsm.SentEvents.
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	Fsm fsm;

	public Fsm Fsm => fsm ??= new Fsm(this);

	public FsmVariables FsmVariables => Fsm.Variables;

	public string FsmName
	{
		get => Fsm.Name;
		set => Fsm.Name = value;
	}

	// Every event name sent to this FSM, in order (by scripts or by its actions).
	public List<string> SentEvents => Fsm.SentEvents;

	public void SendEvent(string eventName)
	{
		Fsm.SentEvents.Add(eventName);
	}
}

// Global variables shared by every FSM.
public class PlayMakerGlobals
{
	static PlayMakerGlobals instance;

	public static PlayMakerGlobals Instance => instance ??= new PlayMakerGlobals();

	public FsmVariables Variables { get; } = new FsmVariables();
}
