/*
 * Returns fixed values: null from Create and false from IsBuildingPlayer.
 */
using UnityEngine;

namespace PrefabEvolution
{
	public static class Utils
	{
		public static T Create<T>() where T : class, new()
		{
			return default(T);
		}

		public static bool IsBuildingPlayer
		{
			get
			{
				return false;
			}
		}
	}
}
