/*
 * Shows or hides, together, every banner ad component found under this object when Awake ran.
 */
using UnityEngine;
using NendUnityPlugin.AD;

public class NendAdSupport : SingletonMonoBehaviour<NendAdSupport> 
{
	NendAdBanner[] ads;
	void Awake()
	{
		ads = GetComponentsInChildren<NendAdBanner>();
	}


	public void Show()
	{
		foreach (var ad in ads)
		{
			ad.Show();
		}
	}

	public void Hide()
	{
		foreach (var ad in ads)
		{
			ad.Hide();
		}
	}
}
