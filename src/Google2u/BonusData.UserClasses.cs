// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	// Class
	[Serializable]
	public class BonusDataRow : IGoogle2uRow
	{
		/// <summary>
		/// Keeps the int default of 0 when the constructor's parse fails, so a value that failed to
		/// parse reads the same as a real zero except for the logged error.
		/// </summary>
		public int _BONUS_VALUE;


		// INITIALISE VIA STRINGS, PROCESS VALUES, COMBINE KEYS
		public BonusDataRow (string __ID, string __BONUS_VALUE)
		{

			int
			__BONUS_VALUE_2;
			// NumberStyles.Any with the invariant culture accepts surrounding spaces, a leading
			// sign or currency symbol, and thousands separators, so " 1,000 " gives 1000, while a
			// nonzero fraction such as "1.5" fails.
			if (int.TryParse (__BONUS_VALUE, NumberStyles.Any, CultureInfo.InvariantCulture, out __BONUS_VALUE_2)) {
				_BONUS_VALUE = (__BONUS_VALUE_2);
			} else {
				Debug.LogError ("Failed To Convert _BONUS_VALUE string: " + __BONUS_VALUE + " to int");
			}
		}

		// ANY OTHER FUNCTIONS / VARIABLES
		static private Dictionary<string, int> _Gen_ColHash = null;

		//=======================================================
		#region IGoogle2uRow implementation

		// Length
		public int Length {
			get {
				return 1;
			}
		}

		// Indexer
		public string this[int i] {
			get {
				return GetStringDataByIndex (i);
			}
		}

		// GetStringDataByIndex
		public string GetStringDataByIndex (int index)
		{
			string result = string.Empty;

			// Only index 0 maps to a value; any other index, negative or past Length, returns the
			// empty string instead of throwing.
			switch (index) {
			case 0:
				{
					result = _BONUS_VALUE.ToString ();
					break;
				}

			default:
				break;
			}

			return result;

		}

		// GetStringData
		public string GetStringData (string colID)
		{
			string result = string.Empty;

			switch (colID) {
			case "BONUS_VALUE":
				{
					result = _BONUS_VALUE.ToString ();
					break;
				}

			default:
				break;
			}

			return result;

		}

		#endregion

		// ToString
		public override string ToString ()
		{
			string result = string.Empty;
			result += "{BONUS_VALUE : " + _BONUS_VALUE.ToString () + "} ";

			return result;
		}
	}
}
