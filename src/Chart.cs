using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Radar chart: one corner per value, the first at the top, going clockwise. A value is the corner's
/// distance from the centre as a part of the half size of the rect (0 centre, 1 edge).
/// </summary>
public class Chart : Graphic
{
	[SerializeField]
	private List<float> _verts = new List<float>();

	public List<float> verts
	{
		get { return _verts; }
		set {
			_verts = value;
			SetVerticesDirty();
		}
	}

	protected override void OnPopulateMesh(VertexHelper vh)
	{
		vh.Clear();
		if (_verts == null || _verts.Count < 3) {
			return;
		}

		RectTransform rt = GetComponent<RectTransform>();
		Vector2 size = rt.sizeDelta;
		Vector2 center = new Vector2((0.5f - rt.pivot.x) * size.x, (0.5f - rt.pivot.y) * size.y);
		float radius = Mathf.Min(size.x, size.y) * 0.5f;
		Color32 c = color;

		// 中心と各頂点で扇形を並べる
		vh.AddVert(new UIVertex { position = center, color = c });
		for (int i = 0; i < _verts.Count; i++) {
			float rad = Mathf.PI * 0.5f - Mathf.PI * 2 * i / _verts.Count;
			Vector2 pos = center + new Vector2(Mathf.Cos(rad), Mathf.Sin(rad)) * radius * _verts[i];
			vh.AddVert(new UIVertex { position = pos, color = c });
		}
		for (int i = 0; i < _verts.Count; i++) {
			vh.AddTriangle(0, i + 1, (i + 1) % _verts.Count + 1);
		}
	}
}
