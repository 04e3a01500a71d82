using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// Resourcesにあるイメージをパス指定して動的に変更する
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	public class ChangeImage : FsmStateAction
	{
		/// <summary>
		/// The gameObject that owns the Image component.
		/// </summary>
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
			DoChangeImage(Fsm.GetOwnerDefaultTarget(gameObject));       
			Finish();
		}

		/// <summary>
		/// Sets the Image's sprite from the asset at path.
		/// </summary>
		/// <param name="go">Go.</param>
		private void DoChangeImage(GameObject go)
		{
			// A Texture2D at the path is wrapped in a new sprite; any other asset must be a prefab
			// carrying a SpriteRenderer.
			Image image = go.GetComponent<Image>();
			Object asset = Resources.Load (path.Value);
			Texture2D tex = asset as Texture2D;
			if (tex == null) {
				GameObject prefab = asset as GameObject;
				image.sprite = prefab.GetComponent<SpriteRenderer> ().sprite;
				return;
			}
			// The sprite covers the whole texture, with its pivot at the bottom-left corner.
			image.sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), Vector2.zero);
		}
	}
}
