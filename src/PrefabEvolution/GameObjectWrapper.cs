/*
 * Wraps a GameObject so that its own active state can be read and set as a property.
 */
using UnityEngine;

namespace PrefabEvolution
{
	public class GameObjectWrapper
	{
		public GameObject target;

		public GameObjectWrapper(GameObject target)
		{
			this.target = target;
		}

		// Properties
		public bool m_IsActive
		{
			get
			{
				return this.target.activeSelf;
			}
			set
			{
				this.target.SetActive(value);
			}
		}
	}
}
