using UnityEngine;

/// <summary>
/// Debug用Utilityクラス
/// </summary>
public class DebugUtils
{
    /// <summary>
    /// Debug用のassertデバイス
    /// </summary>
    /// <param name="condition">Condition.</param>
    public static void Assert(bool condition)
    {
        // Both helpers do nothing outside a debug build, though the caller still evaluates the
        // argument first.
        if (Debug.isDebugBuild)
        {
        if (!condition)
        {
        // Throws a bare Exception with no message.
        throw new System.Exception();
        }
        }
    }

    /// <summary>
    /// Debug用のログデバイス
    /// </summary>
    /// <param name="obj">Object.</param>
    public static void Log(object obj)
    {
        if (Debug.isDebugBuild)
        {
        Debug.Log(obj);
        }
    }
}
