/*
 * FsmUpdateColor moves a color from startColor to an end color over time seconds and hands each
 * frame's color to a subclass's update; UpdateTextColor applies it to UI Text. Subclasses set
 * startColor before calling base.OnEnter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// 色を時間をかけて変更するアクションの基底クラス
	/// </summary>
	public abstract class FsmUpdateColor : FsmStateAction
	{

		[RequiredField]
		[Tooltip("対象ゲームオブジェクト")]
		public FsmGameObject target;

		/// Time.timeScaleの影響を受けないモードの有無
		/// <summary>
		/// useEstimatedTime
		/// </summary>
		public FsmBool useEstimatedTime;

		private float currentTime;

		public FsmFloat r;
		public FsmFloat g;
		public FsmFloat b;
		public FsmFloat a;

		[RequiredField]
		[Tooltip("何秒で遷移するか？0なら即時")]
		public FsmFloat time;

		[Tooltip("終了時にコールするイベント")]
		public FsmEvent finishEvent;

		[Tooltip("再帰的に影響を与える")]
		public FsmBool recursive;

		protected Color startColor;
		private Color endColor;

		public override void Reset ()
		{
			this.currentTime = 0.0f;
		}

		public override void OnEnter ()
		{
			// Unset channels keep the start value: a start of (1,1,1,1) with only a set to 0 gives
			// an end of (1,1,1,0), a fade-out.
			var endR = this.r.IsNone ? this.startColor.r : this.r.Value;
			var endG = this.g.IsNone ? this.startColor.g : this.g.Value;
			var endB = this.b.IsNone ? this.startColor.b : this.b.Value;
			var endA = this.a.IsNone ? this.startColor.a : this.a.Value;
			this.endColor = new Color (endR, endG, endB, endA);

			this.currentTime = 0.0f;
			// A time of 0 applies the end color and finishes here, so OnUpdate never divides by
			// zero.
			if (time.Value == 0.0f) {
				this.update (this.endColor);
				Finish ();
				if (finishEvent != null)
					Fsm.Event (finishEvent);
			}
		}

		public override void OnUpdate ()
		{
			// unscaledDeltaTime keeps the fade running while Time.timeScale is 0.
			if (this.useEstimatedTime.Value) {
				this.currentTime += Time.unscaledDeltaTime;	
			} else {
				this.currentTime += Time.deltaTime;
			}

			// With time 2 and currentTime 1 the rate is 0.5, the midpoint; Color.Lerp clamps a
			// rate above 1, so the last frame is exactly endColor.
			float rate = this.currentTime / time.Value;
			Color color = Color.Lerp (this.startColor, this.endColor, rate);
			this.update (color);

			if (this.currentTime >= time.Value) {
				Finish ();
				if (finishEvent != null)
					Fsm.Event (finishEvent);
			}
		}

		protected abstract void update (Color color);
	}




	/// <summary>
	/// テキストの色を変更
	/// </summary>
	[ActionCategory(ActionCategory.GUIElement)]
	[Tooltip("テキストの色を変更")]
	public class UpdateTextColor : FsmUpdateColor
	{
		private Text text;

		public override void OnEnter ()
		{
			this.text = target.Value.GetComponent<Text> ();
			this.startColor = this.text.color;

			base.OnEnter ();
		}

		protected override void update (Color color)
		{
			if (recursive.Value) {
				// Recursive mode also colors the Text itself and inactive children.
				var texts = this.text.GetComponentsInChildren<Text> (true);
				foreach (var txt in texts) {
					txt.color = color;
				}
			} else {
				this.text.color = color;
			}
		}
	}
}
