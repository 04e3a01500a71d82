using UnityEngine;
using System.Collections;

/// <summary>
/// Scene change with a fade: fades out to a colour, loads the scene by name, fades back in.
/// Kept across scene loads. fadeColor.a is the amount of cover (0 clear, 1 covered).
/// </summary>
public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
	public bool isFading = false;

	public Color fadeColor = new Color(0, 0, 0, 0);

	void Awake()
	{
		// シングルトンなので二つ目は破棄する
		if (this != Instance) {
			Destroy(this);
			return;
		}
		DontDestroyOnLoad(gameObject);
	}

	// Covers the screen in fadeColor while fading.
	void OnGUI()
	{
		if (isFading) {
			GUI.color = fadeColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		}
	}

	public void LoadLevel(string scene, float interval)
	{
		LoadLevel(scene, interval, Color.black);
	}

	public void LoadLevel(string scene, float interval, Color color)
	{
		StartCoroutine(coTransScene(scene, interval, color));
	}

	private IEnumerator coTransScene(string scene, float interval, Color color)
	{
		isFading = true;
		fadeColor = color;

		// Unscaled time, so a fade started from the pause (timeScale 0) still ends.
		float time = 0;
		while (time < interval) {
			fadeColor.a = Mathf.Clamp01(time / interval);
			time += Time.unscaledDeltaTime;
			yield return null;
		}
		fadeColor.a = 1;

		Application.LoadLevel(scene);

		time = 0;
		while (time < interval) {
			fadeColor.a = 1 - Mathf.Clamp01(time / interval);
			time += Time.unscaledDeltaTime;
			yield return null;
		}
		fadeColor.a = 0;
		isFading = false;
	}
}
