/*
 * Defines one row of six text columns: a name and two comment strings in Japanese, followed by the
 * same three in English. The columns can be read by position, by column name or as a combined
 * string. The constructor trims each value, and positions 0 to 5 follow the field order used by
 * both switch methods and ToString.
 */
using System;
using System.Collections.Generic;
namespace Google2u{
	/// <summary>
	/// Serializable so the six public string fields can be stored by serializers.
	/// </summary>
	[Serializable]
	public class TextGemItemRow: IGoogle2uRow {
		public string _TEXT_NAME_JP;
		public string _TEXT_COMMENT_JP;
		public string _TEXT_COMMENT2_JP;
		public string _TEXT_NAME_US;
		public string _TEXT_COMMENT_US;
		public string _TEXT_COMMENT2_US;
		static Dictionary<string,int> RowSearchCache;
		/// <summary>
		/// Each argument is trimmed, so a null value throws NullReferenceException here. Every
		/// column needs at least an empty string.
		/// </summary>
		public TextGemItemRow (string __ID, string __TEXT_NAME_JP, string __TEXT_COMMENT_JP, string __TEXT_COMMENT2_JP, string __TEXT_NAME_US, string __TEXT_COMMENT_US, string __TEXT_COMMENT2_US) {
			_TEXT_NAME_JP = __TEXT_NAME_JP.Trim();
			_TEXT_COMMENT_JP = __TEXT_COMMENT_JP.Trim();
			_TEXT_COMMENT2_JP = __TEXT_COMMENT2_JP.Trim();
			_TEXT_NAME_US = __TEXT_NAME_US.Trim();
			_TEXT_COMMENT_US = __TEXT_COMMENT_US.Trim();
			_TEXT_COMMENT2_US = __TEXT_COMMENT2_US.Trim();
		}
		/// <summary>
		/// Reports the six columns the indexer serves, so a loop from 0 to Length - 1 reads them
		/// all.
		/// </summary>
		public int Length{
			get{
				return 6;
			}
		}
		public string this[int i]	{
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Index 3 starts the English columns, so row[4] returns _TEXT_COMMENT_US. Indexes outside
		/// 0 to 5 return string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string tData = string.Empty;
			switch (index){
				case 0:
					tData = _TEXT_NAME_JP.ToString();
					break;
				case 1:
					tData = _TEXT_COMMENT_JP.ToString();
					break;
				case 2:
					tData = _TEXT_COMMENT2_JP.ToString();
					break;
				case 3:
					tData = _TEXT_NAME_US.ToString();
					break;
				case 4:
					tData = _TEXT_COMMENT_US.ToString();
					break;
				case 5:
					tData = _TEXT_COMMENT2_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Names are matched exactly and case-sensitively, without the leading underscore. An
		/// unknown name returns string.Empty.
		/// </summary>
		public string GetStringData(string colID){
			string tData = string.Empty;
			switch (colID){
				case "TEXT_NAME_JP":
					tData = _TEXT_NAME_JP.ToString();
					break;
				case "TEXT_COMMENT_JP":
					tData = _TEXT_COMMENT_JP.ToString();
					break;
				case "TEXT_COMMENT2_JP":
					tData = _TEXT_COMMENT2_JP.ToString();
					break;
				case "TEXT_NAME_US":
					tData = _TEXT_NAME_US.ToString();
					break;
				case "TEXT_COMMENT_US":
					tData = _TEXT_COMMENT_US.ToString();
					break;
				case "TEXT_COMMENT2_US":
					tData = _TEXT_COMMENT2_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Joins all six columns as "{NAME : value} " pairs in field order, leaving a trailing
		/// space.
		/// </summary>
		public override string ToString() {
			string tToString = string.Empty;
			tToString += "{TEXT_NAME_JP : "+_TEXT_NAME_JP.ToString()+"} ";
			tToString += "{TEXT_COMMENT_JP : "+_TEXT_COMMENT_JP.ToString()+"} ";
			tToString += "{TEXT_COMMENT2_JP : "+_TEXT_COMMENT2_JP.ToString()+"} ";
			tToString += "{TEXT_NAME_US : "+_TEXT_NAME_US.ToString()+"} ";
			tToString += "{TEXT_COMMENT_US : "+_TEXT_COMMENT_US.ToString()+"} ";
			tToString += "{TEXT_COMMENT2_US : "+_TEXT_COMMENT2_US.ToString()+"} ";
			return tToString;
		}
	}
}
