// Stand-in for the Shatter Toolkit plug-in (ShatterToolkit.ShatterTool, TargetUvMapper, Point).
// There is no mesh here: Split takes each plane to cut the object once, so it makes planes+1 pieces
// (clones of the object, one generation older), destroys the object and, when asked, sends
// PostSplit(GameObject[]) to it, as the toolkit does. Edge and Tools live in src/ShatterToolkit.
using UnityEngine;

namespace ShatterToolkit
{
	public class Point
	{
		public Vector3 position;
	}

	public class ShatterTool : MonoBehaviour
	{
		public int Generation = 1;
		public int GenerationLimit = 3;
		public int Cuts = 2;
		public bool SendPostSplitMessage = false;

		public void Split(Plane[] planes)
		{
			if (planes == null || planes.Length == 0 || Generation >= GenerationLimit) {
				return;
			}
			GameObject[] pieces = new GameObject[planes.Length + 1];
			for (int i = 0; i < pieces.Length; i++) {
				GameObject piece = Instantiate(gameObject);
				piece.name = gameObject.name;
				piece.GetComponent<ShatterTool>().Generation = Generation + 1;
				pieces[i] = piece;
			}
			Destroy(gameObject);
			if (SendPostSplitMessage) {
				SendMessage("PostSplit", pieces);
			}
		}
	}

	public class TargetUvMapper : MonoBehaviour
	{
		public Vector2 targetStart = Vector2.zero;
		public Vector2 targetSize = Vector2.one;
		public bool square = false;
		public bool centerMeshOrigo = false;
	}
}
