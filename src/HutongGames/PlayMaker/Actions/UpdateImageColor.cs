/*
 * Fades a UI Image's color over time through FsmUpdateColor, starting from the image's current
 * color.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// イメージの色を変更
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	[Tooltip("イメージの色を変更")]
	public class UpdateImageColor : FsmUpdateColor
	{
		
		private Image image; 
		
		public override void OnEnter()
		{
			this.image = target.Value.GetComponent<Image>();
			// startColor has to be set before base.OnEnter, which builds the end color from it for
			// each unset channel.
			this.startColor = this.image.color;
			
			base.OnEnter();
		}
		
		protected override void update(Color color)
		{
			if (recursive.Value) {
				// Recursive mode colors the image itself and every child Image, inactive ones
				// included.
				var images = this.image.GetComponentsInChildren<Image> (true);
				foreach (var img in images) {
					img.color = color;
				}
			} else {
				this.image.color = color;
			}
		}
	}
}
