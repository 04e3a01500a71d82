// Stand-in for GooglePlayGames (Google Play Games plug-in): PlayGamesPlatform and
// BasicApi.PlayGamesClientConfiguration. Setup does nothing; there is no Play Games
// service here, so sign-in (through UnityEngine.Social) fails.
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled { get; set; }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }

		public static PlayGamesPlatform Activate() { return new PlayGamesPlatform(); }
	}
}

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}
