// This row class was written for the project in Google2u's layout.

using UnityEngine;
using System.Globalization;

namespace Google2u {
[System.Serializable]
public class TutorialDataRow
{
	public int _EVENT_ID;
	public int _EVENT_LEN;
	public int _TEXT_ID;
	
	/// <summary>
	/// Parses each numeric cell with NumberStyles.Any under the invariant culture, so surrounding
	/// spaces or a leading sign are accepted. A cell that fails to parse is only logged; its field
	/// keeps the default 0, and construction goes on.
	/// </summary>
	public TutorialDataRow(string __ID, string __EVENT_ID, string __EVENT_LEN, string __TEXT_ID)
	{
		int int_EVENT_ID;
		if (int.TryParse(__EVENT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_EVENT_ID)) {
			_EVENT_ID = int_EVENT_ID;
		} else {
			Debug.LogError("Failed To Convert _EVENT_ID string: " + __EVENT_ID + " to int");
		}
		int int_EVENT_LEN;
		if (int.TryParse(__EVENT_LEN, NumberStyles.Any, CultureInfo.InvariantCulture, out int_EVENT_LEN)) {
			_EVENT_LEN = int_EVENT_LEN;
		} else {
			Debug.LogError("Failed To Convert _EVENT_LEN string: " + __EVENT_LEN + " to int");
		}
		int int_TEXT_ID;
		// A TEXT_ID that fails to parse thus reads as 0, which TutorialData treats as no fairy
		// text.
		if (int.TryParse(__TEXT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out int_TEXT_ID)) {
			_TEXT_ID = int_TEXT_ID;
		} else {
			Debug.LogError("Failed To Convert _TEXT_ID string: " + __TEXT_ID + " to int");
		}
	}
}

} // namespace
