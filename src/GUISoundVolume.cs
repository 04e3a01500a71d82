/*
 * Turns a press or touch on a horizontal bar into a master volume from 0 to 100. Awake restores
 * the saved value from ObscuredPrefs. Update passes the cursor position to updateVolume while the
 * mouse is held or a touch exists. setVolume stores the value and applies the same fraction to the
 * AudioManager's BGM, SE and VOICE volumes and to the bar's fill. The object hides itself on
 * mobile platforms.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Volume変更を管理するスクリプト
/// </summary>
public class GUISoundVolume : MonoBehaviour {
    
    public bool enable = true;
    public SE_ID pushSE;

    /// <summary>
    /// 現在のボリューム(%表記)
    /// </summary>
    private int volume;

    /// <summary>
    /// ボリューム表示用イメージ
    /// </summary>
    private Image image;

    /// <summary>
    /// ボリューム表示イメージのtransform
    /// </summary>
    private RectTransform trans;

    /// <summary>
    /// 音量用のサウンドに使用するSourceオブジェクト
    /// </summary>
    private AudioSource sourcePushSE;

    // Use this for initialization
    void Awake () {
        image = transform.Find("VolumeBar").GetComponent <Image>();
        trans = image.GetComponent <RectTransform>();

        // Volumeの設定があれば読み込む
        if(!ObscuredPrefs.HasKey("Volume")){
            // With no saved key, the default is kept only in the field; nothing is stored or
            // applied until the bar is used.
            volume = 100;
        }else{
            volume = ObscuredPrefs.GetInt ("Volume");
            setVolume (volume);
        }

        if (!enable) {
            image.gameObject.SetActive (false);
            transform.GetChild (0).gameObject.SetActive (false);
        }
    }

    /// <summary>
    /// 開始時の処理
    /// </summary>
    void Start(){
        // ビルドがモバイルの場合、表示をしない
        if (Application.isMobilePlatform) {
            gameObject.SetActive (false);
        }
    }

    /// <summary>
    /// ボリューム数値の設定
    /// </summary>
    /// <param name="volume">数値[0～100]</param>
    private void setVolume(int volume){
        this.volume = volume;
        ObscuredPrefs.SetInt ("Volume", volume);
        float volumePar = volume / 100f;
        SingletonMonoBehaviour<AudioManager>.Instance.volume.BGM = volumePar;
        SingletonMonoBehaviour<AudioManager>.Instance.volume.SE = volumePar;
        SingletonMonoBehaviour<AudioManager>.Instance.volume.VOICE = volumePar;

        image.fillAmount = volumePar;
    }

    /// <summary>
    /// マウスの座標又はタッチした位置を求める
    /// </summary>
    /// <returns>座標</returns>
    private Vector2 getCursorPosition(){
        Vector3 curPos;

        if (Input.touches.Length > 0) {
            curPos = Input.touches [0].position;
        } else {
            curPos = Input.mousePosition;
        }

        return curPos;
    }

    /// <summary>
    /// 音量の更新
    /// </summary>
    private void updateVolume(){
        Vector3 position = getCursorPosition();

        // タッチ範囲外
        if (position.y >= trans.sizeDelta.y) {
            return;
        }

        // Makes x relative to the bar: with the bar at x 200 and width 100, a cursor at 150 gives
        // 50.
        position.x -= trans.position.x - trans.sizeDelta.x;
    
        // Cursors up to 40 pixels short of zero still count and are clamped to volume 0.
        if (position.x > -40) {

            // 鳴らしっぱなしを防ぐ
            if(sourcePushSE == null ||!sourcePushSE.isPlaying){
                sourcePushSE = SingletonMonoBehaviour<AudioManager>.Instance.PlaySE (pushSE);         
            }

            int volume = (int) Mathf.Clamp (position.x, 0, 100);
            setVolume (volume);
        }
    }

    // Update is called once per frame
    void Update () {
        if (!enable) {
            return;
        }

        if (Input.GetMouseButton(0) || Input.touches.Length > 0) {
            updateVolume ();
        }
    }
}
