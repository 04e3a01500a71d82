// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Unity engine): component lookups through
// the GameObject, enabled with OnEnable/OnDisable, Awake/Start/OnDestroy and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go?.transform; } }

		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }

		public T[] GetComponents<T>() { return go.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }

		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }

		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

		internal override void DestroyNow()
		{
			if (destroyed)
				return;
			// Destroying a Transform here destroys its whole GameObject, whereas Unity refuses and
			// logs an error saying to destroy the GameObject instead.
			if (this is Transform) {
				go.DestroyNow();
				return;
			}
			if (this is Behaviour b)
				b.Deactivate(true);
			if (this is MonoBehaviour mb && mb.awoken)
				EngineLoop.CallMessage(mb, "OnDestroy");
			go?.RemoveComponent(this);
			destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value)
					return;
				enabledFlag = value;
				if (destroyed || go == null || !go.activeInHierarchy)
					return;
				if (value)
					Activate();
				else
					Deactivate(false);
			}
		}

		// The object became active in the hierarchy (or the behaviour got enabled): Awake once, then OnEnable.
		internal virtual void Activate() { }

		// The object left the hierarchy's active part (objectInactive) or the behaviour got disabled.
		internal virtual void Deactivate(bool objectInactive) { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;
		internal Action update, lateUpdate, onGUI;

		internal void Created() { EngineLoop.Register(this); }

		internal override void Activate()
		{
			if (destroyed)
				return;
			if (!awoken) {
				awoken = true;
				EngineLoop.CallMessage(this, "Awake");
				if (destroyed || !go.activeInHierarchy)
					return;
			}
			if (enabledFlag && !live) {
				live = true;
				EngineLoop.CallMessage(this, "OnEnable");
			}
		}

		internal override void Deactivate(bool objectInactive)
		{
			if (live) {
				live = false;
				EngineLoop.CallMessage(this, "OnDisable");
			}
			if (objectInactive)
				StopAllCoroutines();
		}

		// ---- coroutines

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (destroyed || go == null || !go.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return EngineLoop.StartRoutine(this, routine);
		}

		public void StopCoroutine(Coroutine routine) { EngineLoop.StopRoutines(this, c => c == routine); }

		public void StopAllCoroutines() { EngineLoop.StopRoutines(this, c => true); }
	}
}
