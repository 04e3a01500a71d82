// Stand-in for NendUnityPlugin.AD.NendAdBanner (nend ad plug-in): a banner component that is never
// filled; Show and Hide do nothing.
using UnityEngine;

namespace NendUnityPlugin.AD
{
	public class NendAdBanner : MonoBehaviour
	{
		public void Show() { }

		public void Hide() { }
	}
}
