/*
 * Holds one row of four trimmed text columns, read by position through the indexer or by column
 * name through GetStringData; both return an empty string when nothing matches.
 */
namespace Google2u {
[System.Serializable]
public class TextListRow : IGoogle2uRow {
	private static System.Collections.Generic.Dictionary<string, int> colIDIndex;
	public string _TEXT_JP;
	public string _TEXT_US;
	public string _FIELD_TEXT_JP;
	public string _FIELD_TEXT_US;
	/// <summary>
	/// Each text argument is trimmed, so a null argument throws a NullReferenceException.
	/// </summary>
	public TextListRow(string __ID, string __TEXT_JP, string __TEXT_US, string __FIELD_TEXT_JP, string __FIELD_TEXT_US) {
		this._TEXT_JP = __TEXT_JP.Trim();
		this._TEXT_US = __TEXT_US.Trim();
		this._FIELD_TEXT_JP = __FIELD_TEXT_JP.Trim();
		this._FIELD_TEXT_US = __FIELD_TEXT_US.Trim();
	}
	/// <summary>
	/// Matches the four indices, 0 to 3, that GetStringDataByIndex accepts.
	/// </summary>
	public int Length {
		get {
			return 4;
		}
	}
	public string this[int i] {
		get {
			return GetStringDataByIndex(i);
		}
	}
	public string GetStringDataByIndex(int index) {
		string _result = string.Empty;
		// Index 0 is TEXT_JP and 3 is FIELD_TEXT_US; an index such as 4 or -1 matches no case and
		// returns the empty string.
		switch (index) {
			case 0: _result = _TEXT_JP.ToString(); break;
			case 1: _result = _TEXT_US.ToString(); break;
			case 2: _result = _FIELD_TEXT_JP.ToString(); break;
			case 3: _result = _FIELD_TEXT_US.ToString(); break;
		}
		return _result;
	}
	public string GetStringData(string colID) {
		string _result = string.Empty;
		// Matching is exact and case-sensitive, so "text_jp" returns the empty string.
		switch (colID) {
			case "TEXT_JP": _result = _TEXT_JP.ToString(); break;
			case "TEXT_US": _result = _TEXT_US.ToString(); break;
			case "FIELD_TEXT_JP": _result = _FIELD_TEXT_JP.ToString(); break;
			case "FIELD_TEXT_US": _result = _FIELD_TEXT_US.ToString(); break;
		}
		return _result;
	}
	public override string ToString() {
		string _result = string.Empty;
		// Each column becomes a "{NAME : value} " block, including the trailing space.
		_result += "{TEXT_JP : " + _TEXT_JP.ToString() + "} ";
		_result += "{TEXT_US : " + _TEXT_US.ToString() + "} ";
		_result += "{FIELD_TEXT_JP : " + _FIELD_TEXT_JP.ToString() + "} ";
		_result += "{FIELD_TEXT_US : " + _FIELD_TEXT_US.ToString() + "} ";
		return _result;
	}
}
}
