// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	// Class
	[Serializable]
	public class EndingDataRow : IGoogle2uRow
	{
		/// <summary>
		/// The three fields are parsed independently in the constructor, so one bad string is
		/// logged and leaves only its own field at 0.
		/// </summary>
		public int _EVENT_ID;
		public int _EVENT_LEN;
		public int _TEXT_ID;


		// INITIALISE VIA STRINGS, PROCESS VALUES, COMBINE KEYS
		public EndingDataRow (string __ID, string __EVENT_ID, string __EVENT_LEN, string __TEXT_ID)
		{

			int
			__EVENT_ID_2;
			if (int.TryParse (__EVENT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __EVENT_ID_2)) {
				_EVENT_ID = (__EVENT_ID_2);
			} else {
				Debug.LogError ("Failed To Convert _EVENT_ID string: " + __EVENT_ID + " to int");
			}

			int
			__EVENT_LEN_2;
			if (int.TryParse (__EVENT_LEN, NumberStyles.Any, CultureInfo.InvariantCulture, out __EVENT_LEN_2)) {
				_EVENT_LEN = (__EVENT_LEN_2);
			} else {
				Debug.LogError ("Failed To Convert _EVENT_LEN string: " + __EVENT_LEN + " to int");
			}

			int
			__TEXT_ID_2;
			if (int.TryParse (__TEXT_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __TEXT_ID_2)) {
				_TEXT_ID = (__TEXT_ID_2);
			} else {
				Debug.LogError ("Failed To Convert _TEXT_ID string: " + __TEXT_ID + " to int");
			}

		}

		// ANY OTHER FUNCTIONS / VARIABLES
		static private Dictionary<string, int> _Gen_ColHash = null;

		//=======================================================
		#region IGoogle2uRow implementation

		// Length
		public int Length {
			get {
				// Length 3 is the count of readable columns and matches cases 0 through 2 below;
				// the __ID argument is not stored, so it is not a column.
				return 3;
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

			// Index order follows the constructor arguments: 0 is EVENT_ID, 1 is EVENT_LEN and 2
			// is TEXT_ID; any other index yields the empty string.
			switch (index) {
			case 0:
				{
					result = _EVENT_ID.ToString ();
					break;
				}

			case 1:
				{
					result = _EVENT_LEN.ToString ();
					break;
				}

			case 2:
				{
					result = _TEXT_ID.ToString ();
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

			// Column names drop the field's leading underscore and match case-sensitively; an
			// unknown name or null falls to default and returns the empty string.
			switch (colID) {
			case "EVENT_ID":
				{
					result = _EVENT_ID.ToString ();
					break;
				}

			case "EVENT_LEN":
				{
					result = _EVENT_LEN.ToString ();
					break;
				}

			case "TEXT_ID":
				{
					result = _TEXT_ID.ToString ();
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
			// For EVENT_ID 13, EVENT_LEN 1 and TEXT_ID 0 the result is "{EVENT_ID : 13} {EVENT_LEN
			// : 1} {TEXT_ID : 0} ", trailing space included.
			result += "{EVENT_ID : " + _EVENT_ID.ToString () + "} ";
			result += "{EVENT_LEN : " + _EVENT_LEN.ToString () + "} ";
			result += "{TEXT_ID : " + _TEXT_ID.ToString () + "} ";

			return result;
		}
	}
}
