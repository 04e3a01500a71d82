using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// LineRenderの頂点を設定
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	[Tooltip("LineRenderの頂点を設定")]
	public class SetLineRenderPosition : FsmStateAction
	{
		/// <summary>
		/// ゲームオブジェクト
		/// </summary>
		[RequiredField]
		public FsmGameObject go;
		
		/// <summary>
		/// インデックス.
		/// </summary>
		[RequiredField]
		public FsmInt index;
		
		/// <summary>
		/// ベクトル.
		/// </summary>
		[RequiredField]
		public FsmVector3 vec;
		
		/// <summary>
		/// On enter.
		/// </summary>
		public override void OnEnter ()
		{
			// 指定インデックスの頂点位置を設定
			go.Value.GetComponent<LineRenderer>().SetPosition(index.Value, vec.Value);
			
			// index must be below the vertex count set earlier.
			Finish();
		}
	}
}
