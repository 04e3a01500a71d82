// Stand-in for UnityEngine.EventSystems (Unity UI): UIBehaviour, EventSystem, PointerEventData,
// RaycastResult. There are no raycasters here (nothing is laid out or drawn), so RaycastAll hits
// nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive()
		{
			return enabled && gameObject.activeInHierarchy;
		}
	}

	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> systems = new List<EventSystem>();

		/// <summary>The first enabled EventSystem, or null.</summary>
		public static EventSystem current
		{
			get { return systems.Count > 0 ? systems[0] : null; }
		}

		void OnEnable()
		{
			systems.Add(this);
		}

		void OnDisable()
		{
			systems.Remove(this);
		}

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}
	}

	public class PointerEventData
	{
		public Vector2 position;

		public PointerEventData(EventSystem eventSystem)
		{
		}
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}
}
