// Stand-in for NendUnityPlugin.AD.NendAdBanner (nend ad plug-in): a banner component that is never
// filled; Show and Hide only keep the visible flag.
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdBanner : MonoBehaviour
	{
		internal bool shown;

		public void Show() { shown = true; }

		public void Hide() { shown = false; }
	}
}
