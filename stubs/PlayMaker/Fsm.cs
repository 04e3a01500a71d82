// Stand-in for HutongGames.PlayMaker.Fsm and FsmVariables (PlayMaker): an FSM's owner, its named
// variables (created on first use) and the log of events it received.
using System.Collections.Generic;
using System.Linq;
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

		public NamedVariable[] GetAllNamedVariables() => variables.Values.ToArray();

		public FsmInt GetFsmInt(string name) => Get<FsmInt>(name);
		public FsmFloat GetFsmFloat(string name) => Get<FsmFloat>(name);
		public FsmBool GetFsmBool(string name) => Get<FsmBool>(name);
		public FsmString GetFsmString(string name) => Get<FsmString>(name);
		public FsmGameObject GetFsmGameObject(string name) => Get<FsmGameObject>(name);
		public FsmVector2 GetFsmVector2(string name) => Get<FsmVector2>(name);
		public FsmVector3 GetFsmVector3(string name) => Get<FsmVector3>(name);
		public FsmColor GetFsmColor(string name) => Get<FsmColor>(name);
		public FsmMaterial GetFsmMaterial(string name) => Get<FsmMaterial>(name);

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
