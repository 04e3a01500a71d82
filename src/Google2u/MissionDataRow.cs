// This row class was written for the project in Google2u's layout.

using UnityEngine;
using System.Globalization;

namespace Google2u {
/// <summary>
/// Marked Serializable so Unity can store instances; the seven public fields below are what Unity
/// serializes.
/// </summary>
[System.Serializable]
public class MissionDataRow
{
	public int _CONDITION_TYPE;
	public int _MISSION_TYPE;
	/// <summary>
	/// This is the only float column; the mission table uses 1, 0.3, 0.2 or 0.05 here.
	/// </summary>
	public float _MISSION_RATE;
	public int _PRIORITY;
	public int _MISSION_ID;
	public int _REWARD_TYPE;
	public int _REWARD_VALUE;
	
	/// <summary>
	/// Takes the cells as strings in column order, ID first, and converts them one at a time: six
	/// with int.TryParse and _MISSION_RATE with float.TryParse, all under the invariant culture and
	/// NumberStyles.Any. Each conversion stands alone, so one bad cell is logged and left at 0
	/// while the others still load.
	/// </summary>
	public MissionDataRow(string __ID, string __CONDITION_TYPE, string __MISSION_TYPE, string __MISSION_RATE, string __PRIORITY, string __MISSION_ID, string __REWARD_TYPE, string __REWARD_VALUE)
	{
		int int_CONDITION_TYPE;
		if (int.TryParse(__CONDITION_TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_CONDITION_TYPE)) {
			_CONDITION_TYPE = int_CONDITION_TYPE;
		} else {
			Debug.LogError("Failed To Convert _CONDITION_TYPE string: " + __CONDITION_TYPE + " to int");
		}
		int int_MISSION_TYPE;
		if (int.TryParse(__MISSION_TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_MISSION_TYPE)) {
			_MISSION_TYPE = int_MISSION_TYPE;
		} else {
			Debug.LogError("Failed To Convert _MISSION_TYPE string: " + __MISSION_TYPE + " to int");
		}
		float float_MISSION_RATE;
		if (float.TryParse(__MISSION_RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out float_MISSION_RATE)) {
			_MISSION_RATE = float_MISSION_RATE;
		} else {
			Debug.LogError("Failed To Convert _MISSION_RATE string: " + __MISSION_RATE + " to float");
		}
		int int_PRIORITY;
		if (int.TryParse(__PRIORITY, NumberStyles.Any, CultureInfo.InvariantCulture, out int_PRIORITY)) {
			_PRIORITY = int_PRIORITY;
		} else {
			Debug.LogError("Failed To Convert _PRIORITY string: " + __PRIORITY + " to int");
		}
		int int_MISSION_ID;
		if (int.TryParse(__MISSION_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_MISSION_ID)) {
			_MISSION_ID = int_MISSION_ID;
		} else {
			Debug.LogError("Failed To Convert _MISSION_ID string: " + __MISSION_ID + " to int");
		}
		int int_REWARD_TYPE;
		if (int.TryParse(__REWARD_TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_REWARD_TYPE)) {
			_REWARD_TYPE = int_REWARD_TYPE;
		} else {
			Debug.LogError("Failed To Convert _REWARD_TYPE string: " + __REWARD_TYPE + " to int");
		}
		int int_REWARD_VALUE;
		// Parsed as int, so table values such as 10000 or 4444 load as they are, but a fractional
		// cell such as 2.5 is rejected, logged and left at 0.
		if (int.TryParse(__REWARD_VALUE, NumberStyles.Any, CultureInfo.InvariantCulture, out int_REWARD_VALUE)) {
			_REWARD_VALUE = int_REWARD_VALUE;
		} else {
			Debug.LogError("Failed To Convert _REWARD_VALUE string: " + __REWARD_VALUE + " to int");
		}
	}
}

} // namespace
