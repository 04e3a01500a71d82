// Stand-in for Music (the beat-synced music engine, global static API): keeps the playing state
// and volume; there is no audio clock here, so no beat ever changes.
public static class Music
{
	static float volume = 1f;

	/// <summary>Name of the music last started by Play (null after Stop).</summary>
	internal static string MusicName { get; private set; }

	public static bool IsPlaying { get; private set; }

	public static void Play(string musicName, string sectionName)
	{
		MusicName = musicName;
		IsPlaying = true;
	}

	public static void Stop()
	{
		MusicName = null;
		IsPlaying = false;
	}

	public static float GetVolume() { return volume; }

	public static void SetVolume(float value) { volume = value; }

	public static bool IsJustChangedBeat() { return false; }
}
