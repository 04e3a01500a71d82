/*
 * Waits frame by frame on unscaled time, so a zero timeScale doesn't stall it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public static class CoroutineUtil
{
	public static IEnumerator WaitForRealSeconds(float time)
	{
		float counter	= 0;
		while (counter < time) {
			counter	+= Time.unscaledDeltaTime;
			yield	return null;
		}

	}
}
