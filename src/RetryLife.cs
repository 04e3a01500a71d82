/*
 * Shows the retry life count, a recovery-time text and a horizontal meter, refreshed on Start and
 * then every half second. Start finds the meter and both texts by fixed child indices, so the
 * prefab hierarchy must match them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RetryLife : MonoBehaviour 
{
    private RectTransform meter;
    private int max;

    private List<Text> texts = new List<Text>();
    
    private void Start () 
    {
        max = GameData.GetRetryLfeMax();
        // テキストを保存しておく
        meter = transform.GetChild(1).GetChild(2).GetChild(0).GetComponent<RectTransform>(); // meter
        texts.Add(transform.GetChild(1).GetChild(0)           .GetComponent<Text>()); // count
        texts.Add(transform.GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>()); // time

        UpdateElement();
    }

    /// <summary>
    /// 更新処理
    /// </summary>
    private void UpdateElement()
    {
        int value = GameData.GetRetryLife();
        texts[0].text = value + "/" + max;
        // UpdateRetryLife is called on every refresh and its returned string becomes the time
        // text.
        texts[1].text = GameData.UpdateRetryLife();
        // The meter's x scale is the fraction of the maximum: 3 of 5 lives gives 0.6.
        meter.localScale = new Vector3((float)value / (float)max, 1, 1);
    }

    //---------------------------------
    // 回復時間の更新
    //---------------------------------
    private float timer = 0.0f;
    private void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 0.5f)
        {
            UpdateElement();
            timer = 0;
        }
       
    }
}
