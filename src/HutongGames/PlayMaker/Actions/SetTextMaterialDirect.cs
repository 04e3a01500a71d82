using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// マテリアルを動的に変更.
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	public class SetTextMaterialDirect : FsmStateAction
	{
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public FsmMaterial material;
		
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
		/// Sets the Text's material.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoSetTextMaterial(GameObject go)
		{
			// Assigns the FSM material to the Text component with no null check on the component.
			Text text = go.GetComponent<Text>();
			text.material = material.Value;
		}
	}
	
}
