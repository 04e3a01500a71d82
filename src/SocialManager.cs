/*
 * Connects the game to Google Play Games and turns gameplay events into leaderboard scores and
 * achievement unlocks. SocialManager signs the player in, maps short internal keys to platform IDs
 * through gpgTable, and sends reports through Unity's Social API. AchievementManager counts events
 * in ObscuredPrefs, works out which thresholds have been reached, and passes the matching keys to
 * SocialManager.ReportAchievement. Auth has to run first so that Social calls reach the Play Games
 * platform. After a successful report, each achievement is flagged in ObscuredPrefs, so later
 * events skip it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using LitJson;

public class SocialManager {

	/// <summary>
	/// Prefix for the per-achievement "already sent" flag; the key is completed with the mapped
	/// platform ID, not the short name.
	/// </summary>
	private const string ACHIEVEMENT_SAVE_KEY = "achievement_";

    /// <summary>
    /// Maps the short keys built by AchievementManager (header plus threshold, such as
    /// "skillGet50") and leaderboard names to platform IDs. A key missing here makes the indexer in
    /// ReportScore or ReportAchievement throw KeyNotFoundException.
    /// </summary>
    private static readonly Dictionary<string, string> gpgTable = new Dictionary<string, string>
        {
            { "area1", "YOUR_ACHIEVEMENT_ID_AREA1" },
            { "area2", "YOUR_ACHIEVEMENT_ID_AREA2" },
            { "area3", "YOUR_ACHIEVEMENT_ID_AREA3" },
            { "area4", "YOUR_ACHIEVEMENT_ID_AREA4" },
            { "area5", "YOUR_ACHIEVEMENT_ID_AREA5" },
            { "area6", "YOUR_ACHIEVEMENT_ID_AREA6" },
            { "area7", "YOUR_ACHIEVEMENT_ID_AREA7" },
            { "area8", "YOUR_ACHIEVEMENT_ID_AREA8" },
            { "area9", "YOUR_ACHIEVEMENT_ID_AREA9" },
            { "area10", "YOUR_ACHIEVEMENT_ID_AREA10" },
            { "skillGet1", "YOUR_ACHIEVEMENT_ID_SKILLGET1" },
            { "skillGet10", "YOUR_ACHIEVEMENT_ID_SKILLGET10" },
            { "skillGet50", "YOUR_ACHIEVEMENT_ID_SKILLGET50" },
            { "skillGet100", "YOUR_ACHIEVEMENT_ID_SKILLGET100" },
            { "skillGet150", "YOUR_ACHIEVEMENT_ID_SKILLGET150" },
            { "skillGet200", "YOUR_ACHIEVEMENT_ID_SKILLGET200" },
			{ "league2", "YOUR_ACHIEVEMENT_ID_LEAGUE2" },
            { "league3", "YOUR_ACHIEVEMENT_ID_LEAGUE3" },
            { "league4", "YOUR_ACHIEVEMENT_ID_LEAGUE4" },
            { "league5", "YOUR_ACHIEVEMENT_ID_LEAGUE5" },
            { "level1", "YOUR_ACHIEVEMENT_ID_LEVEL1" },
            { "level5", "YOUR_ACHIEVEMENT_ID_LEVEL5" },
            { "level10", "YOUR_ACHIEVEMENT_ID_LEVEL10" },
            { "level20", "YOUR_ACHIEVEMENT_ID_LEVEL20" },
            { "level30", "YOUR_ACHIEVEMENT_ID_LEVEL30" },
            { "level40", "YOUR_ACHIEVEMENT_ID_LEVEL40" },
            { "skillUse1", "YOUR_ACHIEVEMENT_ID_SKILLUSE1" },
            { "skillUse10", "YOUR_ACHIEVEMENT_ID_SKILLUSE10" },
            { "skillUse100", "YOUR_ACHIEVEMENT_ID_SKILLUSE100" },
            { "skillUse1000", "YOUR_ACHIEVEMENT_ID_SKILLUSE1000" },
            { "skillRare3", "YOUR_ACHIEVEMENT_ID_SKILLRARE3" },
            { "skillRare4", "YOUR_ACHIEVEMENT_ID_SKILLRARE4" },
            { "skillRare5", "YOUR_ACHIEVEMENT_ID_SKILLRARE5" },
            { "nameChange", "YOUR_ACHIEVEMENT_ID_NAMECHANGE" },
			{ "high", "YOUR_LEADERBOARD_ID_HIGH" },
            { "total", "YOUR_LEADERBOARD_ID_TOTAL" }
        };

	private static Action<bool> so;

	public static void Auth()
	{
		// Builds a default client configuration; InitializeInstance has to receive it before
		// Activate is called.
		var config = new PlayGamesClientConfiguration.Builder()
			.Build();
		PlayGamesPlatform.InitializeInstance(config);
		
		if (Debug.isDebugBuild)
		{
			PlayGamesPlatform.DebugLogEnabled = true;
		}

		// Activate makes Play Games the active Social platform, so the Social.* calls below and in
		// the report methods are routed to it.
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	private static void ProcessAuthentication(bool success) {
		if (success) {
			Debug.Log("Authenticated, checking achievements");
		}
		else {
			Debug.Log("Failed to authenticate");
		}
	}

	private static void ProcessLoadedAchievements (IAchievement[] achievements) {
		if (achievements.Length == 0)
			Debug.Log("Error: no achievements found");
		else
			Debug.Log("Got " + achievements.Length + " achievements");
	}

	public static void ShowLeaderboardUI()
	{
		Social.ShowLeaderboardUI();
	}

	// リーダーボードにスコアを報告する
	public static void ReportScore(string leaderboardID, long score)
	{
        // Translates the short name, for example "high" or "total", into the leaderboard ID; an
        // unknown name throws here, before anything is sent.
        leaderboardID = gpgTable[leaderboardID];
		Debug.Log("スコア " + score + " を次の Leaderboard に報告します。" + leaderboardID);

		// The report is asynchronous, and its outcome is only logged; a failed score is not
		// retried.
		Social.ReportScore(score, leaderboardID, success => {
			Debug.Log(success ? "スコア報告は成功しました" : "スコア報告は失敗しました");
		});
	}

	// アチーブメントを報告する
	public static void ReportAchievement(string achievementID)
	{
        // Overwrites the short key with the platform ID, so the log and the saved flag both use
        // the mapped ID.
        achievementID = gpgTable[achievementID];
        Debug.Log("Report : " + achievementID);

		// Sends only when the flag is 0 (never confirmed), and always reports 100 percent
		// progress, which unlocks the achievement in one step.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(ACHIEVEMENT_SAVE_KEY + achievementID, 0) == 0)
		{
			Debug.Log("アチーブメント" + achievementID + " を送信します。");
			Social.ReportProgress(achievementID, 100.0, success =>
			{
				Debug.Log(success ? "アチーブメント報告は成功しました" : "アチーブメント報告は失敗しました");
				// The flag is written only on success, so a failed report is sent again later.
				if (success) CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(ACHIEVEMENT_SAVE_KEY + achievementID, 1);
			});
		}
	}
}

public class AchievementManager {
    private static readonly int[] skillGetTable = new int[] { 1, 10, 50, 100, 150, 200 };
    private static readonly int[] skillUseTable = new int[] { 1, 10, 100, 1000 };
    private static readonly int[] levelTable = new int[] { 1, 5, 10, 20, 30, 40 };

    /// <summary>
    /// Reads a counter, adds one, stores it and returns the new value; for example a stored 9
    /// becomes 10, which is returned. The clamp keeps the stored result from going below 0.
    /// </summary>
    private static int IncIntPref(string pref)
    {
        int count = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(pref);
        count = Mathf.Clamp(count + 1, 0, int.MaxValue);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(pref, count);
        return count;
    }
    /// <summary>
    /// Reports every threshold already reached, not just the one just crossed. Already-sent ones
    /// are filtered by the saved flag. For example, count 60 reports skillGet1, skillGet10 and
    /// skillGet50.
    /// </summary>
    private static void CheckTable(string achievementHeader, int count, int[] table)
    {
        // The tables are ascending, but every entry is checked, so the loop does not stop at the
        // first value above count.
        foreach (int value in table)
        {
            if (value <= count)
            {
                SocialManager.ReportAchievement(achievementHeader + value);
            }
        }
    }

    // エリアクリア実績
    public static void AreaClear(int area)
    {
        // The area number is appended directly; only areas 1 to 10 have entries in the
        // SocialManager table.
        SocialManager.ReportAchievement("area" + area);
    }

    // 召喚成功実績
    public static void SkillGet()
    {
        int count = IncIntPref("skill_get_num");
        CheckTable("skillGet", count, skillGetTable);
    }

    // スキル使用実績
    public static void SkillUse()
    {
        int count = IncIntPref("skill_use_num");
        CheckTable("skillUse", count, skillUseTable);
    }

    // レベルアップ実績
    public static void LevelUp()
    {
        // Uses the current level rather than a counter, so reaching level 20 reports level1,
        // level5, level10 and level20.
        int level = GameData.GetLevel();
        CheckTable("level", level, levelTable);
    }

    // スキルレア度実績
    public static void SkillRare(int rare)
    {
        // Only rarities 3 to 5 have achievements; other values are ignored.
        if (rare >= 3 && rare <= 5)
        {
            SocialManager.ReportAchievement("skillRare" + rare);
        }
        
    }

    // アカウント名変更実績
    public static void ChangeName()
    {
        SocialManager.ReportAchievement("nameChange");
    }

    // リーグアップ
    public static void LeagueUp()
    {
        // Converts the stored league name to a numeric level, then reports one achievement per
        // level starting at league2; for example a level of 2 reports league2 and league3.
        int leagueLevel = Ranking.GetLeagueID(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("league"));
        for (int i = 0; i < leagueLevel; i++)
        {
            SocialManager.ReportAchievement("league" + (2+i));
        }
    }
}
