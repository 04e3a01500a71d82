/*
 * Copies the parent camera's field of view, clip planes, viewport rect and color-correction curve
 * settings onto this camera every frame. Start caches both objects' Camera and
 * ColorCorrectionCurves components, so all four must exist by then, and the cached references do
 * not follow a later reparenting.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class FollowParentCamera : MonoBehaviour 
{
	private Camera cameraMine;
	private Camera cameraParent;

	private ColorCorrectionCurves curvesMine;
	private ColorCorrectionCurves curvesParent;

	void Start () 
	{
		cameraMine = GetComponent<Camera>();
		curvesMine = GetComponent<ColorCorrectionCurves>();

		// Requires a parent; on a root object, transform.parent is null and this throws.
		cameraParent = transform.parent.GetComponent<Camera>();
		curvesParent = transform.parent.GetComponent<ColorCorrectionCurves>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		cameraMine.fieldOfView = cameraParent.fieldOfView;
		cameraMine.farClipPlane = cameraParent.farClipPlane;
		cameraMine.nearClipPlane = cameraParent.nearClipPlane;
		cameraMine.rect = cameraParent.rect;

		curvesMine.saturation = curvesParent.saturation;
		curvesMine.redChannel = curvesParent.redChannel;
		curvesMine.greenChannel = curvesParent.greenChannel;
		curvesMine.blueChannel = curvesParent.blueChannel;
		curvesMine.depthRedChannel = curvesParent.depthRedChannel;
		curvesMine.depthGreenChannel = curvesParent.depthGreenChannel;
		curvesMine.depthBlueChannel = curvesParent.depthBlueChannel;

	}
}
