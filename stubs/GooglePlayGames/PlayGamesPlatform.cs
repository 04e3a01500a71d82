// Stand-in for GooglePlayGames (Google Play Games plug-in): PlayGamesPlatform and
// BasicApi.PlayGamesClientConfiguration. Setup only keeps its values; there is no Play Games
// service here, so sign-in (through UnityEngine.Social) fails.
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled { get; set; }

		internal static PlayGamesClientConfiguration Configuration { get; private set; }

		internal static bool Activated { get; private set; }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			Configuration = configuration;
		}

		public static PlayGamesPlatform Activate()
		{
			Activated = true;
			return new PlayGamesPlatform();
		}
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
