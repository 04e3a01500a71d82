/// <summary>
/// Background music ids, keys of AudioManager.bgm_names.
/// </summary>
public enum BGM_ID
{
	TITLE,
	GAMEOVER,
	RESULT,
	RESULT2,
}
