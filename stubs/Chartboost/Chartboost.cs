// Stand-in for ChartboostSDK.Chartboost (Chartboost ad plug-in): the SDK component; it never loads
// or shows an ad.
using UnityEngine;

namespace ChartboostSDK
{
	public class Chartboost : MonoBehaviour
	{
	}
}
