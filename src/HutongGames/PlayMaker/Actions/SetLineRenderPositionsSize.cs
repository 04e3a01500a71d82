using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// LineRenderの頂点数を設定
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	[Tooltip("LineRenderの頂点数を設定")]
	public class SetLineRenderPositionsSize : FsmStateAction
	{
		/// <summary>
		/// ゲームオブジェクト
		/// </summary>
		[RequiredField]
		public FsmGameObject go;
		
		/// <summary>
		/// サイズ.
		/// </summary>
		[RequiredField]
		public FsmInt size;
		
		/// <summary>
		/// On enter.
		/// </summary>
		public override void OnEnter ()
		{
			// 頂点数を設定
			go.Value.GetComponent<LineRenderer>().SetVertexCount( size.Value );
			
			// The vertex count is set at once; positions beyond the old count must be set
			// afterwards.
			Finish();
		}
	}
}
