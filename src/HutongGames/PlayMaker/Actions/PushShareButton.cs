/*
 * FSM action that shares an image after a short wait. OnEnter either requests a fresh screenshot
 * or saves the current result data, and a later OnUpdate does the share and finishes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("Rebuild")]
	public class PushShareButton : FsmStateAction
	{
		private int frameCounter;
		[Tooltip("今キャプチャーした画像を共有。falseなら最後にプレイした時のリザルト一枚目")]
		public FsmBool nowCapture = false;

		string textureName = "image.png";

		public override void OnEnter()
		{
			if (nowCapture.Value)
			{
				textureName = "capture.png";
				Application.CaptureScreenshot(textureName);
			}
			else
			{
				textureName = "image.png";
				// The current result data is stored as JSON under view_data before the saved image
				// gets shared.
				ObscuredPrefs.SetString("view_data",JsonMapper.ToJson(SingletonMonoBehaviour<GameManager>.Instance.resultManager.GetNowData()));
			}
			frameCounter = 0;
		}
		
		public override void OnUpdate()
		{
			// The first update only counts, so the share runs on the second update after entry,
			// giving the requested capture a frame to be written.
			if (frameCounter > 0)
			{
				SingletonMonoBehaviour<GlobalManager>.Instance.Share(textureName);
				SingletonMonoBehaviour<AudioManager>.Instance.PlaySE(SE_ID.COMMON_BUTTON, null, 1f);
				Finish();
			}
			else
			{
				frameCounter ++;
			}
		}
	}
}
