// Stand-in for the UnityEngine components and statics that only draw, sound or simulate physics (Unity
// engine): Camera, Light, AudioSource, Animator, renderers, Rigidbody, colliders, GUIText/GUITexture,
// RenderSettings, Physics, LayerMask, RectTransformUtility, GUI, AndroidJavaObject. Plain members that keep
// their values and do nothing more.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

		/// <summary>
		/// Finds the Camera on the first MainCamera-tagged object even if that camera is disabled;
		/// Unity's main takes only an enabled camera.
		/// </summary>
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

		// A perspective camera at its transform: screen point (pixels, z = distance) to the camera's view.
		Vector3 ViewPoint(Vector3 p)
		{
			float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
			return new Vector3((p.x / Screen.width * 2f - 1f) * tan * aspect, (p.y / Screen.height * 2f - 1f) * tan, 1f);
		}

		/// <summary>
		/// The ray starts at the camera's position, not on its near clip plane as in Unity.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * ViewPoint(position)); }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * (ViewPoint(position) * position.z); }
	}

	public sealed class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }
		public float time { get; set; }
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop, since nothing plays the clip out; PlayOneShot does
		/// nothing.
		/// </summary>
		public void Play() { isPlaying = clip != null; time = 0f; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public sealed class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public string playedState { get; private set; }

		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
		/// <summary>
		/// Only the state name is kept; layer and normalizedTime are ignored.
		/// </summary>
		public void Play(string stateName, int layer, float normalizedTime) { playedState = stateName; }
	}

	public class Renderer : Component
	{
		Material mat;
		[NonSerialized] bool ownMaterial;

		public bool enabled { get; set; } = true;

		// As in Unity, material gives this renderer its own copy of the shared material on first use.
		public Material material {
			get {
				if (!ownMaterial) {
					mat = mat == null ? new Material { name = "Default-Material" } : new Material(mat) { name = mat.name + " (Instance)" };
					ownMaterial = true;
				}
				return mat;
			}
			set { mat = value; ownMaterial = true; }
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public sealed class LineRenderer : Renderer
	{
		readonly List<Vector3> points = new List<Vector3>();

		public int positionCount {
			get { return points.Count; }
			set {
				while (points.Count < value)
					points.Add(Vector3.zero);
				if (points.Count > value)
					points.RemoveRange(value, points.Count - value);
			}
		}

		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public Vector3 GetPosition(int index) { return points[index]; }
	}

	public sealed class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public bool sleeping { get; private set; }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			sleeping = false;
			// Only Impulse and VelocityChange change velocity, by the whole force with no mass;
			// Force and Acceleration, which Unity applies over the physics step, change nothing.
			if (mode == ForceMode.Impulse || mode == ForceMode.VelocityChange)
				velocity += force;
		}
		public void Sleep() { sleeping = true; velocity = angularVelocity = Vector3.zero; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public sealed class BoxCollider : Collider { }

	public class GUIElement : Behaviour { }

	public sealed class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; } = new Material { name = "Default-Skybox" };
		public static float reflectionIntensity { get; set; } = 1f;
	}

	public struct RaycastHit
	{
		public Transform transform { get { return collider?.transform; } }
		public Collider collider { get; set; }
	}

	// No physics world here: rays hit nothing.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo); }
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		// The built-in layers keep Unity's numbers; other names get the next free user layer (8 on).
		static readonly List<string> user = new List<string>();

		public static int NameToLayer(string layerName)
		{
			int i = Array.IndexOf(names, layerName);
			if (i >= 0 && layerName != "")
				return i;
			// Unity returns -1 for a name with no layer; here any unknown name, the empty one too,
			// gets one, so the first two new names give 8 and 9.
			if (!user.Contains(layerName))
				user.Add(layerName);
			return 8 + user.IndexOf(layerName);
		}
	}

	public static class RectTransformUtility
	{
		// No camera maths here: the screen point lands on the rectangle's plane as it is.
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect != null ? rect.position.z : 0f);
			return true;
		}
	}

	// Draws nothing: no renderer here.
	public static class GUI
	{
		public static bool enabled { get; set; } = true;
		public static Color color { get; set; } = Color.white;

		public static void DrawTexture(Rect position, Texture image) { }
	}

	// No Java here: calls are written to the console and do nothing.
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("AndroidJavaObject " + className + "." + methodName + ": not on Android, not called");
		}

		public void Dispose() { }
	}
}
