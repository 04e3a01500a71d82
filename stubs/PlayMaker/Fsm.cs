// Stand-in for HutongGames.PlayMaker.Fsm and FsmVariables (PlayMaker): an FSM's owner, its named
// variables (created on first use) and the log of events it received.
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class Fsm
	{
		public Fsm(PlayMakerFSM component)
		{
			FsmComponent = component;
		}

		public string Name { get; set; } = "FSM";

		public PlayMakerFSM FsmComponent { get; }

		public MonoBehaviour Owner => FsmComponent;

		public GameObject GameObject => FsmComponent != null ? FsmComponent.gameObject : null;

		public FsmVariables Variables { get; } = new FsmVariables();

		public List<string> SentEvents { get; } = new List<string>();

		// A null event (an unset field) does nothing.
		public void Event(FsmEvent fsmEvent)
		{
			if (fsmEvent == null)
				return;
			SentEvents.Add(fsmEvent.Name);
		}

		// The owner's GameObject for "use owner" (or no owner-default at all), else the given one.
		public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
		{
			if (ownerDefault == null || ownerDefault.OwnerOption == OwnerDefaultOption.UseOwner)
				return GameObject;
			return ownerDefault.GameObject != null ? ownerDefault.GameObject.Value : null;
		}
	}

	public class FsmVariables
	{
		readonly Dictionary<string, NamedVariable> variables = new Dictionary<string, NamedVariable>();

		public FsmInt GetFsmInt(string name) => Get<FsmInt>(name);
		public FsmGameObject GetFsmGameObject(string name) => Get<FsmGameObject>(name);

		T Get<T>(string name) where T : NamedVariable, new()
		{
			if (!variables.TryGetValue(name, out NamedVariable variable))
			{
				variable = new T { Name = name };
				variables[name] = variable;
			}
			return (T)variable;
		}
	}
}
