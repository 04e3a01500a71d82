/*
 * Copies a status rank row's rank string into a UI Text label.
 */
using UnityEngine;
using UnityEngine.UI;

public static class GameUtil
{
	public static void SetRankText(Text text, Google2u.StatusRankDataRow data)
	{
		text.text = data._RANK;
	}
}
