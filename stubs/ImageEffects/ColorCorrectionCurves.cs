// Stand-in for UnityStandardAssets.ImageEffects.ColorCorrectionCurves (Unity Standard Assets image
// effect): keeps its values; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[RequireComponent(typeof(Camera))]
	public class ColorCorrectionCurves : MonoBehaviour
	{
		public AnimationCurve redChannel;
		public AnimationCurve greenChannel;
		public AnimationCurve blueChannel;
		public AnimationCurve depthRedChannel;
		public AnimationCurve depthGreenChannel;
		public AnimationCurve depthBlueChannel;

		public float saturation = 1.0f;
	}
}
