// Stand-in for UnityEngine.Transform and RectTransform (Unity engine): a real hierarchy (parent, children,
// Find by name or "a/b" path, SetParent) with local values kept as plain values and world
// values worked out through the parent chain.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// World scale here is the plain per-axis product of local scales up the parent chain, with
	/// every rotation ignored. Unity's lossyScale comes from the world matrix, so the two differ
	/// under rotated parents with non-uniform scale.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTr;

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = Vector3.one;

		// ---- hierarchy

		public Transform parent { get { return parentTr; } set { SetParent(value, true); } }

		public Transform root { get { Transform t = this; while (t.parentTr != null) t = t.parentTr; return t; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentTr)
				return;
			for (Transform t = p; t != null; t = t.parentTr)
				if (t == this)
					return;
			var before = EngineLoop.ActiveStates(this);
			SetParentSilently(p, worldPositionStays);
			EngineLoop.FireActivation(before);
		}

		internal void SetParentSilently(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			DetachFromParent();
			if (p != null && !p.destroyed) {
				parentTr = p;
				p.children.Add(this);
			}
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
				Vector3 ps = parentTr != null ? parentTr.lossyScale : Vector3.one;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
		}

		internal void DetachFromParent()
		{
			parentTr?.children.Remove(this);
			parentTr = null;
		}

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part) {
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild(string n) { return Find(n); }

		// ---- placement

		public Vector3 position {
			get { return parentTr == null ? localPosition : parentTr.TransformPoint(localPosition); }
			set { localPosition = parentTr == null ? value : parentTr.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTr == null ? localRotation : parentTr.rotation * localRotation; }
			set { localRotation = parentTr == null ? value : Quaternion.Inverse(parentTr.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale { get { return parentTr == null ? localScale : Vector3.Scale(parentTr.lossyScale, localScale); } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d != Vector3.zero)
				rotation = Quaternion.LookRotation(d, worldUp);
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		internal virtual void CopyLocalValues(Transform src)
		{
			localPosition = src.localPosition;
			localRotation = src.localRotation;
			localScale = src.localScale;
		}

		// Takes over src's place in the hierarchy (used when a Transform turns into a RectTransform).
		internal void CopyPlacementFrom(Transform src)
		{
			CopyLocalValues(src);
			if (src.parentTr != null) {
				parentTr = src.parentTr;
				parentTr.children[parentTr.children.IndexOf(src)] = this;
				src.parentTr = null;
			}
			foreach (Transform c in src.children) {
				c.parentTr = this;
				children.Add(c);
			}
			src.children.Clear();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		/// <summary>
		/// Here the anchored position is read and written straight as localPosition x and y,
		/// ignoring anchors, pivot and the parent's rect. In Unity the two agree only when the
		/// anchor reference point sits at the parent's pivot.
		/// </summary>
		public Vector2 anchoredPosition {
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Vector2 offsetMin {
			get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
			set {
				Vector2 d = value - offsetMin;
				sizeDelta -= d;
				anchoredPosition += Vector2.Scale(d, Vector2.one - pivot);
			}
		}

		public Vector2 offsetMax {
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
			set {
				Vector2 d = value - offsetMax;
				sizeDelta += d;
				anchoredPosition += Vector2.Scale(d, pivot);
			}
		}

		internal override void CopyLocalValues(Transform src)
		{
			base.CopyLocalValues(src);
			if (src is RectTransform r) {
				anchorMin = r.anchorMin;
				anchorMax = r.anchorMax;
				pivot = r.pivot;
				sizeDelta = r.sizeDelta;
			}
		}
	}
}
