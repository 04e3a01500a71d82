// Stand-in for HutongGames.PlayMaker.FsmStateAction (PlayMaker): the base of every action, with the
// lifecycle calls ActionRunner drives (OnEnter, then OnUpdate/OnGUI each frame until Finish).
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public abstract class FsmStateAction
	{
		public Fsm Fsm { get; set; }

		public GameObject Owner => Fsm?.GameObject;

		public bool Enabled { get; set; } = true;

		public bool Finished { get; internal set; }

		public virtual void Reset()
		{
		}

		public virtual void OnEnter()
		{
		}

		public virtual void OnUpdate()
		{
		}

		public virtual void OnGUI()
		{
		}

		public virtual void OnExit()
		{
		}

		public void Finish()
		{
			Finished = true;
		}

		public void LogWarning(string text)
		{
			Debug.LogWarning(GetType().Name + ": " + text);
		}
	}
}
