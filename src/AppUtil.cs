/*
 * Converts strings to and from UTF-8 Base64 text, maps Unity SystemLanguage values to small
 * integer codes and back, and checks for Android and iOS players.
 */
using System;
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;


//リリースファイルで利用するユーティリティクラスを集めておく
public static class Base64
{
	public static string ToBase64(string s)
	{
		byte[] bytes = Encoding.UTF8.GetBytes( s );
		return Convert.ToBase64String( bytes );
	}

	
	//Base64からデコードする
	public static string FromBase64( string s )
	{
		return Encoding.UTF8.GetString( Convert.FromBase64String( s ) );
	}
}


public static class AppUtil
{
	/// <summary>
	/// The codes run from 1 to 10 and are unique, so the reverse lookup in GetLanguage can match at
	/// most one key.
	/// </summary>
	private static Dictionary<SystemLanguage,int> dictLanguageCode = new Dictionary<SystemLanguage, int>() {
		{ SystemLanguage.Japanese, 1 },
		{ SystemLanguage.English, 2 },
		{ SystemLanguage.Chinese, 3 },
		{ SystemLanguage.Korean, 4 },
		{ SystemLanguage.French, 5 },
		{ SystemLanguage.German, 6 },
		{ SystemLanguage.Portuguese, 7 },
		{ SystemLanguage.Russian, 8 },
		{ SystemLanguage.Spanish, 9 },
		{ SystemLanguage.Italian, 10 },

	};


	public static bool IsMobile()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			return true;
		}
		return false;

	}

	//その言語のシステム言語を返却する
	public static SystemLanguage GetLanguage(int code)
	{
		// This is a linear scan over the entries, and any code outside 1–10 returns
		// SystemLanguage.Unknown.
		if (dictLanguageCode.ContainsValue(code) ) {
			return dictLanguageCode.First (x => x.Value == code).Key;

		}

		return SystemLanguage.Unknown;
	}

	//言語からIDを取得する
	public static int GetLanguageCode(SystemLanguage language)
	{
		// A language missing from the table, such as Unknown, gets 0.
		if (dictLanguageCode.ContainsKey (language) ) {
			return dictLanguageCode[language];
		}

		return 0;

	}
}
