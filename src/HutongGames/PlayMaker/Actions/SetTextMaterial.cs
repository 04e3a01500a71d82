using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// マテリアルを動的に変更.
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	public class SetTextMaterial : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public FsmString path;
		
		/// <summary>
		/// Reset this instance.
		/// </summary>
		public override void Reset()
		{
			gameObject = null;
		}
		
		/// <summary>
		/// OnEnter this instance.
		/// </summary>
		public override void OnEnter()
		{
			DoSetTextMaterial(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}
		
		/// <summary>
		/// Sets the Text's material from the asset at path.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetTextMaterial(GameObject go)
		{
			// Loads the material from Resources by path; if no material is found the text gets
			// null.
			Text text = go.GetComponent<Text>();
			Material material = Resources.Load( path.Value ) as Material;
			text.material = material;
		}
	}
	
}
