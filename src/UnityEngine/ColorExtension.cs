/*
 * Converts between Unity Colors and integer HSV, with hue 0 to 359 and saturation and value 0 to
 * 255. ColorExtension reads H, S and V off a color. Offset shifts them and builds a new color
 * through ColorHSV.FromHsv, which wraps hue and clamps the other two before the float conversion.
 * Both classes sit in the UnityEngine namespace, so they are visible wherever that namespace is
 * imported.
 */
using System;

namespace UnityEngine
{
public static class ColorHSV
{
    /// <summary>
    /// デバッガ表示した時の値で初期化
    /// </summary>
    /// <returns></returns>
    /// <param name="h">h=0-360</param>
    /// <param name="s">s=0-255</param>
    /// <param name="v">v=0-255</param>
    public static Color FromHsv(int h, int s, int v){
        // Wraps hue into 0 to 359: -30 becomes 330 and 725 becomes 5.
        while (h >= 360) {
            h -= 360;
        }
        while (h < 0) {
            h += 360;
        }
        // Saturation and value are clamped rather than wrapped, so 300 becomes 255 and -5 becomes
        // 0.
        if (s > 255) {
            s = 255;
        }
        if (s < 0) {
            s = 0;
        }
        if (v > 255) {
            v = 255;
        }
        if (v < 0) {
            v = 0;
        }

        // Dividing by 255 keeps the float overload's range checks from throwing.
        return FromHsv(h , (float)s/255f, (float)v/255f);
    }
    /// <summary>
    /// HSVからRGBに変換
    /// </summary>
    /// <returns></returns>
    /// <param name="h">h=0-360</param>
    /// <param name="s">s=0.0-1.0</param>
    /// <param name="v">v=0.0-1.0</param>
    static Color FromHsv(float h, float s, float v){  
        if (h > 360.0){
            throw new ArgumentOutOfRangeException("h", h, "0～360で指定してください。");
        }
        if (h < 0.0){
            throw new ArgumentOutOfRangeException("h", h, "0～360で指定してください。");
        }
        
        if (s > 1.0){
            throw new ArgumentOutOfRangeException("s", s, "0.0～1.0で指定してください。");
        }
        if (s < 0.0){
            throw new ArgumentOutOfRangeException("s", s, "0.0～1.0で指定してください。");
        }
        
        if (v > 1.0){
            throw new ArgumentOutOfRangeException("v", v, "0.0～1.0で指定してください。");
        }
        if (v < 0.0){
            throw new ArgumentOutOfRangeException("v", v, "0.0～1.0で指定してください。");
        }
        
        //UnityColor.clear(0, 0, 0, 0)
        Color col = Color.clear;
        // Zero saturation gives a grey whose level is the value.
        if (s == 0){
            //灰色
            col = new Color(v, v, v);
        } else{
            // 0 ≦ h < 360
            int i = (int)(Mathf.Floor(h / 60.0f) % 6);
            // i picks the 60-degree sector and f the position inside it: h 30, s 1, v 1 gives i 0,
            // f 0.5, vn 0 and vk 0.5, so the color is (1, 0.5, 0).
            float f = h / 60.0f - i;
            float vn = v * (1 - s);
            float vm = v * (1 - f * s);
            float vk = v * (1 - (1 - f) * s);
            float r = 0f, g = 0f, b = 0f;
            switch(i){
                case 0:
                    r = v;
                    g = vk;
                    b = vn;
                    break;
                case 1:
                    r = vm;
                    g = v;
                    b = vn;
                    break;
                case 2:
                    r = vn;
                    g = v;
                    b = vk;
                    break;
                case 3:
                    r = vn;
                    g = vm;
                    b = v;
                    break;
                case 4:
                    r = vk;
                    g = vn;
                    b = v;
                    break;
                case 5:
                    r = v;
                    g = vn;
                    b = vm;
                    break;
                default:
                    break;
            }
            col = new Color(r, g, b);
        }
        return col;
    }
}

public static class ColorExtension
{
    /// <summary>
    /// Hを取得
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public static int h(this Color c)
    {
        float min = Mathf.Min(c.r, c.g, c.b);
        float max = Mathf.Max(c.r, c.g, c.b);
       
        //無彩色の場合、黒の場合
        if (max == 0 || max == min)
        {
            // Greys and black have no defined hue and report 0.
            return 0;
        }
        
        //HSVのHを計算
        float h = 0.0f;
        if (max == c.r)
        {
            // Red-dominant colors can come out negative: (1, 0, 0.5) gives -30, which the step
            // below turns into 330.
            h = 60.0f * (c.g - c.b) / (max - min);
        }
        else if (max == c.g)
        {
            h = 60.0f * (c.b - c.r) / (max - min) + 120.0f;
        }
        else if (max == c.b)
        {
            h = 60.0f * (c.r - c.g) / (max - min) + 240.0f;
        }
        
        //０より小さければ３６０を足す
        if (h < 0.0f)
        {
            h += 360.0f;
        }
        
        // Hue is rounded, while s and v truncate.
        return (int)Mathf.Round(h);
    }
    /// <summary>
    /// Sを取得
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public static int s(this Color c)
    {
        float min = Mathf.Min(c.r, c.g, c.b);
        float max = Mathf.Max(c.r, c.g, c.b);
        
        //無彩色の場合、Ｓは０、黒の場合Ｓは0,Vも0
        if (max == 0)
        {
            return 0;
        }
        

        // For (1, 0.5, 0) this gives 255; greys give 0 because max equals min.
        return (int)(255f * (max - min) / max);
    }
    /// <summary>
    /// Vを取得
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public static int v(this Color c)
    {
        // Truncates, so only a channel of exactly 1 reaches 255.
        return (int)(255f * Mathf.Max(c.r, c.g, c.b));
    }
    /// <summary>
    /// H,S,Vを加算する
    /// </summary>
    /// <param name="offsetH"></param>
    /// <param name="offsetS"></param>
    /// <param name="offsetV"></param>
    /// <returns></returns>
    public static Color Offset(this Color c, int offsetH, int offsetS, int offsetV){
        int h = ColorExtension.h (c) + offsetH;
        int s = ColorExtension.s (c) + offsetS;
        int v = ColorExtension.v (c) + offsetV;

        // Offsetting pure red by 30 in hue gives h 30, s 255, v 255, and so (1, 0.5, 0); alpha is
        // not carried over and resets to 1.
        return ColorHSV.FromHsv (h, s, v);
    }
    /// <summary>
    /// デバッグ表示用
    /// </summary>
    /// <returns>The string2.</returns>
    /// <param name="c">C.</param>
    public static string ToString2(this Color c){
        // Prints the raw 0-to-1 channels beside the integer HSV values.
        return string.Format ("R={0}, G={1}, B={2}, H={3}, S={4}, V={5}", c.r, c.g, c.b, h(c),s(c),v(c));
    }

}
}
