using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
///  その他
/// </summary>
public class HttpManager : SingletonMonoBehaviour<HttpManager>
{
    /// <summary>
    /// 指定したURLにリクエストを送り、レスポンスの文字列を返す.
    /// </summary>
    /// <param name="url">URL.</param>
    /// <param name="jsonString">Jsonの文字列.</param>
    public IEnumerator SendJson( string url, string jsonString )
    {
        WWW www          = new WWW( url );
        yield return www;
        // On error the enumerator stops after yielding the WWW object, so no text value follows.
        if (!string.IsNullOrEmpty(www.error)) {
            Debug.LogError( www.error );
            yield break;
        }
        yield return www.text;
    }

    /// <summary>
    /// Jsonを指定したURLからGETをする.
    /// </summary>
    /// <param name="url">URL.</param>
    public IEnumerator GetJson( string url, bool is_list = false)
    {
        IDictionary<string, object> json = null;
        IList json_list = null;

        WWW www          = new WWW( url );

        yield return www;
        if (!string.IsNullOrEmpty(www.error)) {
            yield break;
        }
        string jsonStr = www.text;
        if (is_list) {
            // The as cast yields null when the top-level JSON is not of the requested shape.
            json_list = Json.Deserialize(jsonStr) as IList;
        }else {
            json = Json.Deserialize(jsonStr) as IDictionary<string, object>;
        }

        if (is_list) {
            yield return json_list;
        } else {
            yield return json;
        }
    }


    public string GetLocalPath(){
        string path = "file://" + Application.dataPath + "/..";

        if (Application.platform == RuntimePlatform.WindowsWebPlayer 
            || Application.platform == RuntimePlatform.OSXWebPlayer) {

            // Web player builds use the data path as is, without the file scheme and the
            // parent-folder suffix.
            path = Application.dataPath;
        }

        return path;
    }

    public IEnumerator DownloadBGM( string name){
        string url = GetLocalPath() + "/" + name;
        WWW file = new WWW(url);

        yield return file; 
        yield return (file.GetAudioClip(false));
    }
}
