// Stand-in for UnityEngine.Object (Unity engine): fake-null for destroyed objects, Destroy at the end of the
// frame, DontDestroyOnLoad, Find*, Instantiate (clones a GameObject with its components' field values).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal bool destroyed;
		string objName = "";
		readonly int id = ++nextId;

		public HideFlags hideFlags { get; set; }

		public virtual string name { get { return objName; } set { objName = value ?? ""; } }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return id; }

		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		// ---- destroying

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj))
				return;
			EngineLoop.ScheduleDestroy(obj, t);
		}

		internal virtual void DestroyNow() { destroyed = true; }

		internal virtual Object CloneAsset() { return (Object)MemberwiseClone(); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// The flag is set on child objects too, while Unity applies DontDestroyOnLoad only to
			// root GameObjects and warns for any other.
			if (!IsNull(go))
				go.keepOnLoad = true;
		}

		// ---- finding

		public static Object FindObjectOfType(Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in EngineLoop.objects.ToArray()) {
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsAssignableFrom(typeof(GameObject)))
					found.Add(go);
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c))
						found.Add(c);
			}
			return found.ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

		// ---- cloning

		public static T Instantiate<T>(T original) where T : Object { return (T)CloneObject(original, null, null); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)CloneObject(original, position, rotation); }

		static Object CloneObject(Object original, Vector3? position, Quaternion? rotation)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null) {
				Object copy = original.CloneAsset();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject clone = GameObject.CloneHierarchy(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			Transform t = clone.transform;
			if (position.HasValue) {
				t.position = position.Value;
				t.rotation = rotation.Value;
			}
			GameObject.CopyFields(map);
			clone.ActivateClones();
			return map[original];
		}
	}
}
