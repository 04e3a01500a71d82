using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// 指定したテクスチャでイメージを動的に変更する
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	public class ChangeImageDirect : FsmStateAction
	{
		/// <summary>
		/// The gameObject that owns the Image component.
		/// </summary>
		[RequiredField]
		public FsmOwnerDefault gameObject;
		
		[RequiredField]
		public Texture2D tex;
		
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
			DoChangeImage(Fsm.GetOwnerDefaultTarget(gameObject));      
			Finish();
		}

		/// <summary>
		/// Sets the Image's sprite from tex.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoChangeImage(GameObject go)
		{
			Image image = go.GetComponent<Image>();
			// A missing Image is skipped quietly; the texture still becomes a full-size sprite
			// with a bottom-left pivot.
			if (image != null) {
				image.sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), Vector2.zero);
			}
		}
	}
}
