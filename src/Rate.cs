/*
 * Picks a list index at random, with each entry's chance proportional to its rate.
 */
using System.Collections.Generic;
using UnityEngine;

//ロット用のユーティリティ

public static class Rate
{
	public class LotData
	{
		public int rate;
		public object data;

		public LotData(int rate,object data)
		{
			this.rate = rate;
			this.data = data;
		}
	}

	//datasを参照し、その並びのIndexを返す
	public static int Lot(List<LotData> datas)
	{
		int result_index = -1;

		int sum = 0;

		foreach (var data in datas) {
			sum += data.rate;
		}

		// For example, rates 3, 0, 5 sum to 8, so the key is 0–7. Keys 0–2 pick index 0, keys 3–7
		// pick index 2, and the zero-rate entry is never picked.
		int key = UnityEngine.Random.Range (0,sum);
		int value_acc = 0;

		for (int i = 0; i < datas.Count; i++) {
			if (datas [i].rate == 0) {
				continue;
			}

			value_acc += datas [i].rate;

			if (value_acc > key) {
				result_index = i;
				break;
			}
		}

		// An empty list or all-zero rates leave the sum at 0, so nothing matches and 0 is
		// returned.
		if (result_index == -1) {
			DebugUtils.Assert (false);
			return 0;
		}

		return result_index;

	}




}
