/*
 * Each frame, enables the button when the player has at least useGold gold, or failing that, when
 * skill skillID is active. It then tints the child Texts and Images either back to their original
 * colors or to the button's disabled color. Start stores the default colors in one list, texts
 * first and images after, and Update walks them in the same order with a shared index, so the
 * child set must not change after Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// ボタンが押せるかどうかアクティブにする
/// </summary>
public class SetupButtonEnable : MonoBehaviour
{
	[SerializeField]
    private Button button;		// ボタン
    private Text[] texts;
    private Image[] images;

    // 設定値
    public int useGold = -1;
    /// <summary>
    /// A negative value, such as the default -1, turns that check off.
    /// </summary>
    public int skillID = -1;

    // 欲しい内容
    public bool isChangeText = true;   // テキストの切り替え
    public bool isChangeImage = true;  // 画像の切り替え

    // 変更する前のデフォルトの色を保存しておく
    private List<Color> defaultColors = new List<Color>();
    
    void Start ()
    {
        //-----------------------------
        // 変更されるパーツを探して設定する
        //-----------------------------
			button = GetComponent<Button>();
        // Start replaces the serialized button with the Button on this object, and
        // GetComponentsInChildren includes this object's own components.
        if (isChangeText)
        {
            texts = GetComponentsInChildren<Text>();
            foreach (var text in texts)
            {
                defaultColors.Add(text.color);
            }
        }
        if (isChangeImage)
        {
            images = GetComponentsInChildren<Image>();
            foreach (var image in images)
            {
                defaultColors.Add(image.color);
            }
        }
    }
	
    void Update ()
    {
        bool isActive = false;
        //お金で購入するタイプ
        if (useGold >= 0 && useGold <= GameData.GetGold()) 
        {
            isActive = true;
        }
        //スキルの残り使用回数
        else if (skillID >= 0 && SingletonMonoBehaviour<GameManager>.Instance.skillManager.IsActive(skillID)) 
        {
            // While the game is paused, an active skill leaves the button and colors exactly as
            // the last frame set them.
            if (SingletonMonoBehaviour<GameManager>.Instance.IsGamePause())
            {
                return;
            }
            isActive = true;
        }
        
        // ボタンの有効状態を変更してもらう
        this.button.interactable = isActive;
        // 中のテキストとイメージの色を変更する
        int no = 0;
        // no counts through defaultColors, texts first and images after, matching the order Start
        // stored them in.
        if (isChangeText)
        {
            foreach(var text in texts)
            {
                if(isActive)
                {
                    text.color = defaultColors[no];
                }
                else
                {
                    text.color = this.button.colors.disabledColor;
                }
                no++;
            }
        }
        if (isChangeImage)
        {
            foreach(var image in images)
            {
                if(isActive)
                {
                    image.color = defaultColors[no];
                }
                else
                {
                    image.color = this.button.colors.disabledColor;
                }
                no++;
            }
        }
    }
}
