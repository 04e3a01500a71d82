// Stand-in for Lean Touch (Lean.LeanTouch, Lean.LeanFinger): the static finger events; nothing is
// read from a touch screen, so an event fires only when the host or a test raises it.
using System;
using UnityEngine;

namespace Lean
{
	public static class LeanTouch
	{
		public static event Action<LeanFinger> OnFingerDown;
		public static event Action<LeanFinger> OnFingerUp;
		public static event Action<LeanFinger> OnFingerTap;
		public static event Action<LeanFinger> OnFingerHeldDown;
		public static event Action<Vector2> OnSoloDrag;

		internal static void RaiseFingerDown(LeanFinger finger) { if (OnFingerDown != null) OnFingerDown(finger); }
		internal static void RaiseFingerUp(LeanFinger finger) { if (OnFingerUp != null) OnFingerUp(finger); }
		internal static void RaiseFingerTap(LeanFinger finger) { if (OnFingerTap != null) OnFingerTap(finger); }
		internal static void RaiseFingerHeldDown(LeanFinger finger) { if (OnFingerHeldDown != null) OnFingerHeldDown(finger); }
		internal static void RaiseSoloDrag(Vector2 delta) { if (OnSoloDrag != null) OnSoloDrag(delta); }
	}

	public class LeanFinger
	{
		public Vector2 StartScreenPosition;
		public Vector2 ScreenPosition;

		/// <summary>How far the finger moved since it went down, in pixels.</summary>
		public Vector2 SwipeDelta { get { return ScreenPosition - StartScreenPosition; } }

		public Ray GetRay(Camera camera = null)
		{
			if (camera == null) camera = Camera.main;
			return camera.ScreenPointToRay(ScreenPosition);
		}

		public Vector3 GetWorldPosition(float distance, Camera camera = null)
		{
			if (camera == null) camera = Camera.main;
			return camera.ScreenToWorldPoint(new Vector3(ScreenPosition.x, ScreenPosition.y, distance));
		}
	}
}
