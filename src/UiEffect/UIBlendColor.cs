/*
 * Mesh effect that tints every vertex of a UI Graphic with one color using a chosen blend mode,
 * while each vertex keeps its own alpha. Refresh marks the vertices dirty so the mesh is rebuilt
 * through ModifyMesh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace UiEffect {
	/// <summary>
	/// カラーブレンド
	/// </summary>
	[RequireComponent (typeof(Graphic))]
	[AddComponentMenu("UI/Effects/UI Blend Color")]
	public class UIBlendColor : BaseMeshEffect{
		////////////////////////////////
		// 定義・フィールド
		////////////////////////////////
		public enum BLEND_MODE : int {
			Multiply = 0,
			Additive = 1,
			Subtractive = 2,
			Override = 3,
		}

		public BLEND_MODE blendMode = BLEND_MODE.Multiply;
		public Color color = Color.grey;

		////////////////////////////////
		// パブリック関数
		////////////////////////////////
		/// <summary>メッシュを補正</summary>
		public override void ModifyMesh(VertexHelper vertexHelper){
			if (!IsActive ()) {
				return;
			}

			List<UIVertex> vertices = new List<UIVertex> ();
			vertexHelper.GetUIVertexStream (vertices);

			UIVertex vt;
			byte a;
			for (int i = 0; i < vertices.Count; i++) {
				vt = vertices [i];
				a = vt.color.a;
				switch (blendMode) {
				case BLEND_MODE.Multiply:
                    // With the default grey of 0.5, a white vertex becomes mid-grey; results are
                    // clamped when converted back to Color32.
                    vt.color = (Color32)((Color)vt.color * color);
                    break;
				case BLEND_MODE.Additive:
                    vt.color =  (Color32)((Color)vt.color + color);
                    break;
				case BLEND_MODE.Subtractive:
                    vt.color =  (Color32)((Color)vt.color - color);
					break;
				case BLEND_MODE.Override:
					vt.color = color;
					break;
				}
				// Restores the original alpha, which the blend would otherwise alter.
				vt.color.a = a;
				vertices [i] = vt;
			}

			vertexHelper.Clear ();
			// The stream read above lists three vertices per triangle, so it is added back as a
			// triangle stream.
			vertexHelper.AddUIVertexTriangleStream (vertices);
		}

		/// <summary>グラフィックの変更があった場合はリフレッシュして下さい</summary>
		public void Refresh(){
			if (graphic != null) {
				graphic.SetVerticesDirty ();
			}
		}
	}
}
