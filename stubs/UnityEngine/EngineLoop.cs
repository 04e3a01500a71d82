// Stand-in for Unity's player loop (Unity engine): the driver the host and tests call. Each Step advances
// Time, calls Start for new behaviours, Update, LateUpdate, OnGUI, runs coroutines, then the
// end-of-frame coroutines, the deferred destroys and a pending scene load. One main thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public static float FrameStep = 1f / 60f;

		// Called after a scene load with the scene's name, so the host can put content into it.
		public static Action<string> SceneLoaded;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		internal static string activeScene = "";

		// ---- the driver

		public static void Step() { Step(FrameStep); }

		public static void Step(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			CallStarts();
			CallEach(b => b.update);
			CallEach(b => b.lateUpdate);
			CallEach(b => b.onGUI);
			// Coroutines resume only after Update, LateUpdate and OnGUI; Unity resumes those
			// waiting on null or WaitForSeconds after Update and before LateUpdate, so a
			// LateUpdate here sees their effects a frame later.
			RunRoutines(false);
			RunRoutines(true);
			RunDestroys();
			if (pendingScene != null)
				DoLoadScene();
			behaviours.RemoveAll(b => b.destroyed);
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++)
				Step();
		}

		public static bool RunUntil(Func<bool> cond, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++) {
				if (cond())
					return true;
				Step();
			}
			return cond();
		}

		// The coroutines running now (the host waits for the ones a button press started).
		public static IEnumerable<Coroutine> Running { get { return routines; } }

		// For tests: destroys everything (kept objects too) at once, clears pending work, resets Time and the
		// active scene's name, and drops the PlayerPrefs cache.
		public static void Reset()
		{
			for (int pass = 0; pass < 3 && objects.Count > 0; pass++)
				foreach (GameObject go in objects.ToArray())
					if (!go.destroyed && go.transform.parent == null) {
						try { go.DestroyNow(); } catch (Exception e) { Debug.LogException(e); }
					}
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			destroys.Clear();
			pendingScene = null;
			activeScene = "";
			Time.ResetClock();
			Input.Clear();
			Application.quitRequested = false;
			PlayerPrefs.DropCache();
		}

		// ---- behaviours and messages

		internal static void Register(MonoBehaviour b)
		{
			behaviours.Add(b);
			// Only Update, LateUpdate and OnGUI are looked up, so FixedUpdate is never called
			// here, and OnGUI runs once a frame rather than once per GUI event as in Unity.
			b.update = MakeAction(b, "Update");
			b.lateUpdate = MakeAction(b, "LateUpdate");
			b.onGUI = MakeAction(b, "OnGUI");
		}

		static Action MakeAction(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMessage(b.GetType(), name, null);
			if (m == null || m.GetParameters().Length != 0)
				return null;
			if (m.ReturnType == typeof(void))
				return (Action)Delegate.CreateDelegate(typeof(Action), b, m);
			return () => m.Invoke(b, null);
		}

		// One per-frame message (Update, LateUpdate, OnGUI) to every started, live behaviour that has it.
		static void CallEach(Func<MonoBehaviour, Action> message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				Action a = message(b);
				if (b.started && b.live && !b.destroyed && a != null)
					Guard(a);
			}
		}

		static void CallStarts()
		{
			bool again = true;
			while (again) {
				again = false;
				foreach (MonoBehaviour b in behaviours.ToArray()) {
					if (b.started || !b.live || b.destroyed)
						continue;
					b.started = true;
					again = true;
					CallMessage(b, "Start");
				}
			}
		}

		// Finds a message method by name on the type or its bases (private too): one without parameters, or one
		// taking the value given.
		internal static MethodInfo FindMessage(Type type, string name, object value)
		{
			var key = (type, name + (value == null ? "" : "|" + value.GetType().FullName));
			if (messageCache.TryGetValue(key, out MethodInfo cached))
				return cached;
			MethodInfo found = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != name || m.IsGenericMethodDefinition)
						continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) {
						found = m;
						break;
					}
					if (ps.Length == 0)
						found = m;
				}
			}
			messageCache[key] = found;
			return found;
		}

		internal static void CallMessage(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMessage(b.GetType(), name, null);
			if (m != null && m.GetParameters().Length == 0)
				Call(b, m, null);
		}

		internal static void Call(Component c, MethodInfo m, object[] args)
		{
			object result;
			try {
				result = m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return;
			}
			if (result is IEnumerator routine && c is MonoBehaviour mb && !mb.destroyed && mb.gameObject.activeInHierarchy)
				StartRoutine(mb, routine);
		}

		static void Guard(Action a)
		{
			try {
				a();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}

		// ---- activation

		internal static List<(GameObject go, bool was)> ActiveStates(Transform root)
		{
			var list = new List<(GameObject, bool)>();
			foreach (Transform t in AllBelow(root))
				list.Add((t.gameObject, t.gameObject.activeInHierarchy));
			return list;
		}

		static IEnumerable<Transform> AllBelow(Transform t)
		{
			yield return t;
			foreach (Transform c in t.children.ToArray())
				foreach (Transform d in AllBelow(c))
					yield return d;
		}

		internal static void FireActivation(List<(GameObject go, bool was)> before)
		{
			foreach (var (go, was) in before) {
				if (go.destroyed || go.activeInHierarchy == was)
					continue;
				foreach (Component c in go.components.ToArray())
					if (c is Behaviour b && !b.destroyed) {
						if (!was && go.activeInHierarchy)
							b.Activate();
						else if (was && !go.activeInHierarchy)
							b.Deactivate(true);
					}
			}
		}

		// ---- coroutines

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Advance(c);
			return c;
		}

		// Runs the coroutine to its next yield and notes what it waits for.
		static void Advance(Coroutine c)
		{
			while (true) {
				c.frame = Time.frameCount;
				bool more;
				try {
					more = c.routine.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					more = false;
				}
				if (!more || c.stopped) {
					Finish(c);
					return;
				}
				object y = c.routine.Current;
				c.wait = y;
				c.until = 0f;
				if (y is WaitForSeconds ws)
					c.until = Time.time + ws.seconds;
				else if (y is IEnumerator nested && !(y is CustomYieldInstruction)) {
					c.wait = StartRoutine(c.owner, nested);
				}
				if (c.wait is Coroutine child && child.done)
					continue;
				return;
			}
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			routines.Remove(c);
			// A parent waiting on this one goes on in the same frame.
			foreach (Coroutine p in routines.ToArray())
				if (p.wait == c && !p.done && !p.stopped)
					Advance(p);
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object w = c.wait;
			if (w is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame)
				return false;
			if (w is Coroutine child)
				return child.done;
			if (c.frame >= Time.frameCount)
				return false;
			switch (w) {
			case WaitForSeconds _:
				return Time.time >= c.until;
			case CustomYieldInstruction cy:
				return !cy.keepWaiting;
			case AsyncOperation op:
				return op.isDone;
			default:
				return true;
			}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine c in routines.ToArray()) {
				if (c.done || c.stopped)
					continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) {
					c.stopped = true;
					routines.Remove(c);
					continue;
				}
				if (Ready(c, endOfFrame))
					Advance(c);
			}
		}

		internal static void StopRoutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in routines.ToArray())
				if (c.owner == (object)owner && which(c)) {
					c.stopped = true;
					routines.Remove(c);
				}
		}

		// ---- destroys

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add((obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (var d in destroys.ToArray()) {
				if (d.due > Time.time)
					continue;
				destroys.Remove(d);
				if (!d.obj.destroyed)
					d.obj.DestroyNow();
			}
		}

		// ---- scenes

		internal static void RequestScene(string name)
		{
			pendingScene = name;
		}

		static void DoLoadScene()
		{
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
					go.DestroyNow();
			destroys.RemoveAll(d => d.obj.destroyed);
			activeScene = name;
			SceneLoaded?.Invoke(name);
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done, stopped;
	}
}
