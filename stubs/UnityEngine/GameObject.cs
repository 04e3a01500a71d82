// Stand-in for UnityEngine.GameObject (Unity engine): components, activation (Awake/OnEnable/OnDisable),
// tags, Find, AddComponent honouring [RequireComponent], SendMessage, cloning for Instantiate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool dying;
		bool active = true;
		Transform tr;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, new Type[0]) { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			tr = new Transform();
			Attach(tr);
			EngineLoop.objects.Add(this);
			foreach (Type t in components)
				AddComponent(t);
		}

		public Transform transform { get { return tr; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
		/// the Tags and Layers settings.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		/// <summary>
		/// Any int is stored here, while Unity accepts only layers 0 to 31 and logs an error for
		/// any other value.
		/// </summary>
		public int layer { get; set; }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get {
				for (Transform t = tr; t != null; t = t.parent)
					if (!t.gameObject.active)
						return false;
				return true;
			}
		}

		/// <summary>
		/// This stub only compares strings, so a tag that is not defined gives false, while Unity
		/// also logs an error for such a tag.
		/// </summary>
		public bool CompareTag(string tag) { return this.tag == tag; }

		public void SetActive(bool value)
		{
			if (active == value || destroyed)
				return;
			var before = EngineLoop.ActiveStates(tr);
			active = value;
			EngineLoop.FireActivation(before);
		}

		// ---- components

		void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (destroyed)
				return null;
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type need in req.needs)
					if (GetComponent(need) == null)
						AddComponent(need);
			if (typeof(Transform).IsAssignableFrom(componentType)) {
				if (componentType.IsInstanceOfType(tr))
					return tr;
				ReplaceTransform((Transform)Activator.CreateInstance(componentType, true));
				return tr;
			}
			if (componentType.IsAbstract || componentType.IsInterface)
				throw new ArgumentException("Cannot add component of abstract type " + componentType);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			(c as MonoBehaviour)?.Created();
			if (c is Behaviour b && activeInHierarchy)
				b.Activate();
			return c;
		}

		// Turns the Transform into a RectTransform (as Unity does when one is added), keeping place and children.
		void ReplaceTransform(Transform nt)
		{
			Transform old = tr;
			nt.CopyPlacementFrom(old);
			nt.go = this;
			components[components.IndexOf(old)] = nt;
			tr = nt;
			old.destroyed = true;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }

		public Component[] GetComponents(Type type)
		{
			return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			return CollectInChildren(type, includeInactive, true).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return CollectInChildren(typeof(T), includeInactive, false).Cast<T>().ToArray(); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return CollectInChildren(type, includeInactive, false).ToArray(); }

		List<Component> CollectInChildren(Type type, bool includeInactive, bool firstOnly)
		{
			var found = new List<Component>();
			Collect(tr, type, includeInactive, firstOnly, found);
			return found;
		}

		static void Collect(Transform t, Type type, bool includeInactive, bool firstOnly, List<Component> found)
		{
			GameObject go = t.gameObject;
			if (go.destroyed || !includeInactive && !go.activeInHierarchy)
				return;
			foreach (Component c in go.components) {
				if (!c.destroyed && type.IsInstanceOfType(c)) {
					found.Add(c);
					if (firstOnly)
						return;
				}
			}
			foreach (Transform child in t.children.ToArray()) {
				Collect(child, type, includeInactive, firstOnly, found);
				if (firstOnly && found.Count > 0)
					return;
			}
		}

		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		public Component GetComponentInParent(Type type) { return GetComponentsInParent(type, false).FirstOrDefault(); }

		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

		public T[] GetComponentsInParent<T>(bool includeInactive) { return GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray(); }

		public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
		{
			var found = new List<Component>();
			for (Transform t = tr; t != null; t = t.parent) {
				if (!includeInactive && !t.gameObject.activeInHierarchy)
					continue;
				found.AddRange(t.gameObject.GetComponents(type));
			}
			return found.ToArray();
		}

		// ---- messages

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Calls methodName on every MonoBehaviour here (private methods too); false when none has it.
		bool Deliver(string methodName, object value)
		{
			if (destroyed || !activeInHierarchy)
				return false;
			bool any = false;
			foreach (Component c in components.ToArray()) {
				if (c.destroyed || !(c is MonoBehaviour))
					continue;
				MethodInfo m = EngineLoop.FindMessage(c.GetType(), methodName, value);
				if (m == null)
					continue;
				any = true;
				EngineLoop.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			return any;
		}

		// ---- finding

		public static GameObject Find(string name)
		{
			if (name.Contains("/")) {
				string path = name.TrimStart('/');
				string first = path.Split('/')[0];
				foreach (GameObject root in EngineLoop.objects.ToArray()) {
					if (root.destroyed || root.tr.parent != null || root.name != first || !root.active)
						continue;
					Transform t = path.Length == first.Length ? root.tr : root.tr.Find(path.Substring(first.Length + 1));
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
				return null;
			}
			return EngineLoop.objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, while Unity throws a
		/// UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineLoop.objects.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
		}

		// ---- destroying

		internal override void DestroyNow()
		{
			if (destroyed || dying)
				return;
			dying = true;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is Behaviour b)
						b.Deactivate(true);
			// The parent's OnDestroy runs first, so children it moves out survive.
			foreach (Component c in components.ToArray())
				if (!(c is Transform))
					c.DestroyNow();
			foreach (Transform child in tr.children.ToArray())
				child.gameObject.DestroyNow();
			tr.DetachFromParent();
			tr.destroyed = true;
			destroyed = true;
			EngineLoop.objects.Remove(this);
		}

		internal void RemoveComponent(Component c) { components.Remove(c); }

		// ---- cloning (Instantiate)

		internal static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name);
			map[src] = go;
			go.active = src.active;
			go.tag = src.tag;
			go.layer = src.layer;
			go.hideFlags = src.hideFlags;
			if (src.tr.GetType() != typeof(Transform))
				go.ReplaceTransform((Transform)Activator.CreateInstance(src.tr.GetType(), true));
			go.tr.CopyLocalValues(src.tr);
			map[src.tr] = go.tr;
			foreach (Component c in src.components) {
				if (c is Transform || c.destroyed)
					continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(nc);
				(nc as MonoBehaviour)?.Created();
				map[c] = nc;
			}
			foreach (Transform child in src.tr.children) {
				if (child.gameObject.destroyed)
					continue;
				GameObject cc = CloneHierarchy(child.gameObject, map);
				cc.tr.SetParentSilently(go.tr, false);
			}
			return go;
		}

		// Copies the components' field values into their clones as Unity's serializer would: public or
		// [SerializeField] fields (every field of a stand-in component) of a type it can store; references into
		// the cloned hierarchy point at the clones; events come back without runtime listeners.
		internal static void CopyFields(Dictionary<Object, Object> map)
		{
			foreach (var pair in map.ToArray()) {
				if (!(pair.Key is Component src) || pair.Key is Transform)
					continue;
				if (src is Behaviour sb)
					((Behaviour)pair.Value).enabledFlag = sb.enabledFlag;
				for (Type t = src.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
					CopyMembers(t, src, pair.Value, map, t.Assembly == typeof(Object).Assembly, 0);
			}
		}

		static void CopyMembers(Type t, object src, object dst, Dictionary<Object, Object> map, bool stub, int depth)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (f.IsNotSerialized || !stub && (f.IsInitOnly || !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || !Storable(f.FieldType))
					continue;
				f.SetValue(dst, Remap(f.GetValue(src), map, depth));
			}
		}

		static bool IsEngineBase(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour);
		}

		static bool Storable(Type t)
		{
			if (t.IsArray)
				return t.GetArrayRank() == 1 && Storable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return Storable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| typeof(Events.UnityEventBase).IsAssignableFrom(t)
				|| t.IsValueType && t.Assembly == typeof(Object).Assembly
				|| !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System");
		}

		static object Remap(object value, Dictionary<Object, Object> map, int depth)
		{
			switch (value) {
			case null:
			case string _:
				return value;
			case Object o:
				return map.TryGetValue(o, out Object n) ? n : o;
			case Events.UnityEventBase ev:
				return Activator.CreateInstance(ev.GetType());
			case Array arr:
				Array a = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
					a.SetValue(Remap(arr.GetValue(i), map, depth), i);
				return a;
			case System.Collections.IList list:
				var l = (System.Collections.IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					l.Add(Remap(item, map, depth));
				return l;
			}
			Type t = value.GetType();
			if (t.IsPrimitive || t.IsEnum || t.Assembly == typeof(Object).Assembly || depth >= 7)
				return value;
			// A [Serializable] class or struct of the game: copied field by field.
			object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			for (Type bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
				CopyMembers(bt, value, copy, map, false, depth + 1);
			return copy;
		}

		// Awake/OnEnable for the fresh clones that are active.
		internal void ActivateClones()
		{
			if (!activeInHierarchy)
				return;
			foreach (Transform t in tr.GetComponentsInChildren<Transform>())
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is Behaviour b && !c.destroyed && t.gameObject.activeInHierarchy)
						b.Activate();
		}
	}
}
