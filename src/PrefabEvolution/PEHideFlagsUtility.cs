/*
 * Extension methods that set or clear chosen bits of an object's hideFlags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrefabEvolution
{
	internal static class PEHideFlagsUtility
	{
		internal static void HideFlagsSet(this Object obj, HideFlags flags, bool value)
		{
			if (value)
				obj.AddHideFlags(flags);
			else
				obj.RemoveHideFlags(flags);
		}

		internal static void AddHideFlags(this Object obj, HideFlags flags)
		{
			obj.hideFlags |= flags;
		}

		internal static void RemoveHideFlags(this Object obj, HideFlags flags)
		{
			// ANDs with the complement, so only the given bits clear and the others stay.
			obj.hideFlags &= ~flags;
		}
	}
}
