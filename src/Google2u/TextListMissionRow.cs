/*
 * Holds one row of mission texts: three Japanese fields followed by the same three in English,
 * each trimmed when built and readable by position, by column name or as a debug string.
 */
using UnityEngine;

namespace Google2u
{
	using System;

	#region TextListMissionRow, IGoogle2uRow
	[System.Serializable]
	public class TextListMissionRow : IGoogle2uRow
	{
		/// <summary>
		/// Index order is Japanese 0 to 2, then English 3 to 5, so index i and index i + 3 are the
		/// same text in the two languages.
		/// </summary>
		public string _TEXT_MISSION_JP;
		public string _TEXT_NAME_JP;
		public string _TEXT_REWARD_JP;
		public string _TEXT_MISSION_US;
		public string _TEXT_NAME_US;
		public string _TEXT_REWARD_US;
		
		/// <summary>
		/// Each argument is trimmed, so a null argument throws NullReferenceException here.
		/// </summary>
		public TextListMissionRow(string __ID, string __TEXT_MISSION_JP, string __TEXT_NAME_JP, string __TEXT_REWARD_JP, string __TEXT_MISSION_US, string __TEXT_NAME_US, string __TEXT_REWARD_US)
		{
			this._TEXT_MISSION_JP = __TEXT_MISSION_JP.Trim();
			this._TEXT_NAME_JP = __TEXT_NAME_JP.Trim();
			this._TEXT_REWARD_JP = __TEXT_REWARD_JP.Trim();
			this._TEXT_MISSION_US = __TEXT_MISSION_US.Trim();
			this._TEXT_NAME_US = __TEXT_NAME_US.Trim();
			this._TEXT_REWARD_US = __TEXT_REWARD_US.Trim();
		}		

		// IGoogle2uRow API準拠
		public int Length { get { return 6; } }
		public string this[int i] { get { return GetStringDataByIndex(i); } }
		
		public string GetStringDataByIndex(int index)
		{	
			// Returned for any index outside 0 to 5, so a bad index gives an empty string instead
			// of an exception.
			string requestedVal = string.Empty;
			switch(index)
			{
				case 0:return _TEXT_MISSION_JP.ToString();
				case 1:return _TEXT_NAME_JP.ToString();
				case 2:return _TEXT_REWARD_JP.ToString();
				case 3:return _TEXT_MISSION_US.ToString();
				case 4:return _TEXT_NAME_US.ToString();
				case 5:return _TEXT_REWARD_US.ToString();
			}
			return requestedVal;
		}
		
		public string GetStringData(string colID)
		{
			// Also returned for an unknown, differently cased or null column name; names are the
			// field names without the leading underscore.
			string requestedVal = string.Empty;
			switch(colID)
			{
				case "TEXT_MISSION_JP":return _TEXT_MISSION_JP.ToString();
				case "TEXT_NAME_JP":return _TEXT_NAME_JP.ToString();
				case "TEXT_REWARD_JP":return _TEXT_REWARD_JP.ToString();
				case "TEXT_MISSION_US":return _TEXT_MISSION_US.ToString();
				case "TEXT_NAME_US":return _TEXT_NAME_US.ToString();
				case "TEXT_REWARD_US":return _TEXT_REWARD_US.ToString();
			}
			return requestedVal;
		}
		
		public override string ToString ()
		{
			string s = string.Empty;
			s += "{TEXT_MISSION_JP : " + _TEXT_MISSION_JP.ToString() + "} ";
			s += "{TEXT_NAME_JP : " + _TEXT_NAME_JP.ToString() + "} ";
			s += "{TEXT_REWARD_JP : " + _TEXT_REWARD_JP.ToString() + "} ";
			s += "{TEXT_MISSION_US : " + _TEXT_MISSION_US.ToString() + "} ";
			s += "{TEXT_NAME_US : " + _TEXT_NAME_US.ToString() + "} ";
			s += "{TEXT_REWARD_US : " + _TEXT_REWARD_US.ToString() + "} ";
			return s;
		}
	}
	#endregion
}
