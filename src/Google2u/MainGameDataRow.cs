// This row class was written for the project in Google2u's layout.

using UnityEngine;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class MainGameDataRow
{
	public int _DATA_VALUE_INT;
	public float _DATA_VALUE_FLOAT;
	
	/// <summary>
	/// Parses both cells with the invariant culture and NumberStyles.Any, so "0.5" reads as one
	/// half whatever the device locale. A cell that fails to parse is logged through Debug.LogError
	/// and its field keeps the default 0; the constructor does not throw, so a bad cell shows up
	/// only in the log.
	/// </summary>
	public MainGameDataRow(string __ID, string __DATA_VALUE_INT, string __DATA_VALUE_FLOAT)
	{
		int int_DATA_VALUE_INT;
		if (int.TryParse(__DATA_VALUE_INT, NumberStyles.Any, CultureInfo.InvariantCulture, out int_DATA_VALUE_INT)) {
			_DATA_VALUE_INT = int_DATA_VALUE_INT;
		} else {
			Debug.LogError("Failed To Convert _DATA_VALUE_INT string: " + __DATA_VALUE_INT + " to int");
		}
		float float_DATA_VALUE_FLOAT;
		if (float.TryParse(__DATA_VALUE_FLOAT, NumberStyles.Any, CultureInfo.InvariantCulture, out float_DATA_VALUE_FLOAT)) {
			_DATA_VALUE_FLOAT = float_DATA_VALUE_FLOAT;
		} else {
			Debug.LogError("Failed To Convert _DATA_VALUE_FLOAT string: " + __DATA_VALUE_FLOAT + " to float");
		}
	}
}

} // namespace
