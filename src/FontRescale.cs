/*
 * Scales a GUIText font to screen width: a size-20 font with the 960 reference width becomes size
 * 40 on a 1920-pixel screen.
 */
using UnityEngine;

public class  FontRescale: MonoBehaviour {

    public float defaultWidth = 960;

    private int defaultSize;
    private GUIText text;

    void Awake() {
        text = GetComponent<GUIText>();
        defaultSize = text.fontSize;
    }
    void Start()
    {
        float size = (float)Screen.width / defaultWidth * (float)defaultSize;
        GUIText t = GetComponent<GUIText>();
        t.fontSize = (int)size;
    }
}
