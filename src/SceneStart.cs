/*
 * Runs global setup on Awake, then fades over half a second to Main if the key break exists in
 * ObscuredPrefs, or to Title otherwise.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 開始時にアプリの立ち上げ準備のみする
/// </summary>
public class SceneStart : MonoBehaviour 
{
    void Awake()
    {
        // グローバル関連の生成や設定
        SingletonMonoBehaviour<GlobalManager>.Instance.Setup();

        // データがあるかどうか？
        if (ObscuredPrefs.HasKey("break"))
        {
            // あるならゲームに行く
            SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Main", 0.5f);
        }
        else
        {
            // ないのでタイトルに行く
            SingletonMonoBehaviour<FadeManager>.Instance.LoadLevel("Title", 0.5f);
        }
	}
}
