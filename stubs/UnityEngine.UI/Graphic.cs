// Stand-in for UnityEngine.UI.Graphic, BaseMeshEffect, VertexHelper and UIVertex (Unity UI): a
// graphic holds its colour and material; SetVerticesDirty rebuilds its mesh at once (a quad of its
// RectTransform in its colour, then each BaseMeshEffect on the object) and keeps the result.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		Color tint = Color.white;

		/// <summary>The triangle stream built by the last SetVerticesDirty.</summary>
		internal List<UIVertex> vertices = new List<UIVertex>();

		public virtual Color color
		{
			get { return tint; }
			set { tint = value; SetVerticesDirty(); }
		}

		public virtual Material material { get; set; }

		public virtual void SetVerticesDirty()
		{
			VertexHelper vh = new VertexHelper();
			OnPopulateMesh(vh);
			foreach (BaseMeshEffect effect in GetComponents<BaseMeshEffect>()) {
				effect.ModifyMesh(vh);
			}
			List<UIVertex> stream = new List<UIVertex>();
			vh.GetUIVertexStream(stream);
			vertices = stream;
		}

		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			RectTransform rt = GetComponent<RectTransform>();
			Vector2 size = rt != null ? rt.sizeDelta : Vector2.zero;
			Vector2 pivot = rt != null ? rt.pivot : new Vector2(0.5f, 0.5f);
			float x0 = -pivot.x * size.x, y0 = -pivot.y * size.y;
			float x1 = x0 + size.x, y1 = y0 + size.y;
			Color32 c = (Color32)color;
			vh.AddVert(new UIVertex { position = new Vector3(x0, y0, 0), color = c });
			vh.AddVert(new UIVertex { position = new Vector3(x0, y1, 0), color = c });
			vh.AddVert(new UIVertex { position = new Vector3(x1, y1, 0), color = c });
			vh.AddVert(new UIVertex { position = new Vector3(x1, y0, 0), color = c });
			vh.AddTriangle(0, 1, 2);
			vh.AddTriangle(2, 3, 0);
		}
	}

	public abstract class BaseMeshEffect : UIBehaviour
	{
		protected Graphic graphic
		{
			get { return GetComponent<Graphic>(); }
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}

	public class VertexHelper
	{
		readonly List<UIVertex> verts = new List<UIVertex>();
		readonly List<int> indices = new List<int>();

		public int currentVertCount { get { return verts.Count; } }

		public int currentIndexCount { get { return indices.Count; } }

		public void Clear()
		{
			verts.Clear();
			indices.Clear();
		}

		public void AddVert(UIVertex v)
		{
			verts.Add(v);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			indices.Add(idx0);
			indices.Add(idx1);
			indices.Add(idx2);
		}

		/// <summary>Expands the mesh into a triangle list, three vertices per triangle.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in indices) {
				stream.Add(verts[i]);
			}
		}

		/// <summary>Adds a triangle list, three vertices per triangle.</summary>
		public void AddUIVertexTriangleStream(List<UIVertex> stream)
		{
			int start = verts.Count;
			for (int i = 0; i < stream.Count; i++) {
				verts.Add(stream[i]);
				indices.Add(start + i);
			}
		}
	}
}
