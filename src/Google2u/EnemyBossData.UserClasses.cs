// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	// Class
	[Serializable]
	public class EnemyBossDataRow : IGoogle2uRow
	{
		/// <summary>
		/// Declaration order here is the column order: GetStringDataByIndex maps index 0 to _TYPE
		/// through 12 to _ARRAY_ID, and ToString prints in the same order. Seven fields are floats
		/// and six are ints, and each is parsed as its own type.
		/// </summary>
		public int _TYPE;
		public float _OFFSET_Y;
		public float _SCALE_Z;
		public float _DAMAGE_ALERT_Y;
		public float _WEAK_POINT_RANGE;
		public float _ATTACK_TIME;
		public float _ATK_BASE;
		public float _HP_BASE;
		public int _EXP_BASE;
		public int _FOOD_TYPE;
		public int _ATTACK_SE_ID;
		public int _DEATH_SE_ID;
		public int _ARRAY_ID;


		// INITIALISE VIA STRINGS, PROCESS VALUES, COMBINE KEYS
		public EnemyBossDataRow (string __ID, string __TYPE, string __OFFSET_Y, string __SCALE_Z, string __DAMAGE_ALERT_Y, string __WEAK_POINT_RANGE, string __ATTACK_TIME, string __ATK_BASE, string __HP_BASE, string __EXP_BASE, string __FOOD_TYPE, string __ATTACK_SE_ID, string __DEATH_SE_ID, string __ARRAY_ID)
		{

			int
			__TYPE_2;
			// Each of the thirteen values goes through the same try-parse-or-log step; a failure
			// never throws but logs and leaves that field at its default 0, and the remaining
			// fields still parse.
			if (int.TryParse (__TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out __TYPE_2)) {
				_TYPE = (__TYPE_2);
			} else {
				Debug.LogError ("Failed To Convert _TYPE string: " + __TYPE + " to int");
			}

			float
			__OFFSET_Y_2;
			// Parsing with the invariant culture makes "." the decimal separator whatever the
			// device locale, so "-2.5" becomes -2.5 even where the local separator is a comma;
			// NumberStyles.Any also allows exponents, so "2.5e1" gives 25.
			if (float.TryParse (__OFFSET_Y, NumberStyles.Any, CultureInfo.InvariantCulture, out __OFFSET_Y_2)) {
				_OFFSET_Y = (__OFFSET_Y_2);
			} else {
				Debug.LogError ("Failed To Convert _OFFSET_Y string: " + __OFFSET_Y + " to float");
			}

			float
			__SCALE_Z_2;
			if (float.TryParse (__SCALE_Z, NumberStyles.Any, CultureInfo.InvariantCulture, out __SCALE_Z_2)) {
				_SCALE_Z = (__SCALE_Z_2);
			} else {
				Debug.LogError ("Failed To Convert _SCALE_Z string: " + __SCALE_Z + " to float");
			}

			float
			__DAMAGE_ALERT_Y_2;
			if (float.TryParse (__DAMAGE_ALERT_Y, NumberStyles.Any, CultureInfo.InvariantCulture, out __DAMAGE_ALERT_Y_2)) {
				_DAMAGE_ALERT_Y = (__DAMAGE_ALERT_Y_2);
			} else {
				Debug.LogError ("Failed To Convert _DAMAGE_ALERT_Y string: " + __DAMAGE_ALERT_Y + " to float");
			}

			float
			__WEAK_POINT_RANGE_2;
			if (float.TryParse (__WEAK_POINT_RANGE, NumberStyles.Any, CultureInfo.InvariantCulture, out __WEAK_POINT_RANGE_2)) {
				_WEAK_POINT_RANGE = (__WEAK_POINT_RANGE_2);
			} else {
				Debug.LogError ("Failed To Convert _WEAK_POINT_RANGE string: " + __WEAK_POINT_RANGE + " to float");
			}

			float
			__ATTACK_TIME_2;
			if (float.TryParse (__ATTACK_TIME, NumberStyles.Any, CultureInfo.InvariantCulture, out __ATTACK_TIME_2)) {
				_ATTACK_TIME = (__ATTACK_TIME_2);
			} else {
				Debug.LogError ("Failed To Convert _ATTACK_TIME string: " + __ATTACK_TIME + " to float");
			}

			float
			__ATK_BASE_2;
			if (float.TryParse (__ATK_BASE, NumberStyles.Any, CultureInfo.InvariantCulture, out __ATK_BASE_2)) {
				_ATK_BASE = (__ATK_BASE_2);
			} else {
				Debug.LogError ("Failed To Convert _ATK_BASE string: " + __ATK_BASE + " to float");
			}

			float
			__HP_BASE_2;
			// HP_BASE is parsed as a float even though every value in the EnemyBossData table is
			// whole, such as "220", so a fractional value would be accepted here.
			if (float.TryParse (__HP_BASE, NumberStyles.Any, CultureInfo.InvariantCulture, out __HP_BASE_2)) {
				_HP_BASE = (__HP_BASE_2);
			} else {
				Debug.LogError ("Failed To Convert _HP_BASE string: " + __HP_BASE + " to float");
			}

			int
			__EXP_BASE_2;
			// Integer columns reject a nonzero fraction: "50.5" fails the parse, is logged and
			// leaves _EXP_BASE at 0, while "50.0" is accepted as 50.
			if (int.TryParse (__EXP_BASE, NumberStyles.Any, CultureInfo.InvariantCulture, out __EXP_BASE_2)) {
				_EXP_BASE = (__EXP_BASE_2);
			} else {
				Debug.LogError ("Failed To Convert _EXP_BASE string: " + __EXP_BASE + " to int");
			}

			int
			__FOOD_TYPE_2;
			if (int.TryParse (__FOOD_TYPE, NumberStyles.Any, CultureInfo.InvariantCulture, out __FOOD_TYPE_2)) {
				_FOOD_TYPE = (__FOOD_TYPE_2);
			} else {
				Debug.LogError ("Failed To Convert _FOOD_TYPE string: " + __FOOD_TYPE + " to int");
			}

			int
			__ATTACK_SE_ID_2;
			// The two SE id columns repeat across rows in the table, for example 21 and 31 in
			// DATA0, DATA2, DATA3, DATA8 and DATA9, and are parsed as plain ints with no
			// uniqueness check.
			if (int.TryParse (__ATTACK_SE_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __ATTACK_SE_ID_2)) {
				_ATTACK_SE_ID = (__ATTACK_SE_ID_2);
			} else {
				Debug.LogError ("Failed To Convert _ATTACK_SE_ID string: " + __ATTACK_SE_ID + " to int");
			}

			int
			__DEATH_SE_ID_2;
			if (int.TryParse (__DEATH_SE_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __DEATH_SE_ID_2)) {
				_DEATH_SE_ID = (__DEATH_SE_ID_2);
			} else {
				Debug.LogError ("Failed To Convert _DEATH_SE_ID string: " + __DEATH_SE_ID + " to int");
			}

			int
			__ARRAY_ID_2;
			// _ARRAY_ID is parsed last; if it fails, the earlier fields keep their parsed values,
			// since nothing is rolled back.
			if (int.TryParse (__ARRAY_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out __ARRAY_ID_2)) {
				_ARRAY_ID = (__ARRAY_ID_2);
			} else {
				Debug.LogError ("Failed To Convert _ARRAY_ID string: " + __ARRAY_ID + " to int");
			}

		}

		// ANY OTHER FUNCTIONS / VARIABLES
		static private Dictionary<string, int> _Gen_ColHash = null;

		//=======================================================
		#region IGoogle2uRow implementation

		// Length
		public int Length {
			get {
				// Length 13 equals the number of index cases 0 to 12 in GetStringDataByIndex; the
				// unstored __ID is not counted.
				return 13;
			}
		}

		// Indexer
		public string this[int i] {
			get {
				// The indexer is shorthand for GetStringDataByIndex, so row[7] gives HP_BASE as
				// text, for example "220" for DATA0.
				return GetStringDataByIndex (i);
			}
		}

		// GetStringDataByIndex
		public string GetStringDataByIndex (int index)
		{
			string result = string.Empty;

			// Numeric columns come back as text; any index outside 0 to 12 returns the empty
			// string rather than throwing.
			switch (index) {
			case 0:
				{
					result = _TYPE.ToString ();
					break;
				}

			case 1:
				{
					// float.ToString() uses the current culture, unlike the invariant parse in the
					// constructor, so -2.5 may read as "-2,5" on a comma-decimal locale.
					result = _OFFSET_Y.ToString ();
					break;
				}

			case 2:
				{
					result = _SCALE_Z.ToString ();
					break;
				}

			case 3:
				{
					result = _DAMAGE_ALERT_Y.ToString ();
					break;
				}

			case 4:
				{
					result = _WEAK_POINT_RANGE.ToString ();
					break;
				}

			case 5:
				{
					result = _ATTACK_TIME.ToString ();
					break;
				}

			case 6:
				{
					result = _ATK_BASE.ToString ();
					break;
				}

			case 7:
				{
					result = _HP_BASE.ToString ();
					break;
				}

			case 8:
				{
					result = _EXP_BASE.ToString ();
					break;
				}

			case 9:
				{
					result = _FOOD_TYPE.ToString ();
					break;
				}

			case 10:
				{
					result = _ATTACK_SE_ID.ToString ();
					break;
				}

			case 11:
				{
					result = _DEATH_SE_ID.ToString ();
					break;
				}

			case 12:
				{
					// _ARRAY_ID is the last column at index 12; in the EnemyBossData table it
					// equals each row's own position, 0 for DATA0 through 9 for DATA9.
					result = _ARRAY_ID.ToString ();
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

			// Names are the field names without the leading underscore, compared case-sensitively;
			// "hp_base", an unknown name or null returns the empty string.
			switch (colID) {
			case "TYPE":
				{
					result = _TYPE.ToString ();
					break;
				}

			case "OFFSET_Y":
				{
					result = _OFFSET_Y.ToString ();
					break;
				}

			case "SCALE_Z":
				{
					result = _SCALE_Z.ToString ();
					break;
				}

			case "DAMAGE_ALERT_Y":
				{
					result = _DAMAGE_ALERT_Y.ToString ();
					break;
				}

			case "WEAK_POINT_RANGE":
				{
					result = _WEAK_POINT_RANGE.ToString ();
					break;
				}

			case "ATTACK_TIME":
				{
					result = _ATTACK_TIME.ToString ();
					break;
				}

			case "ATK_BASE":
				{
					result = _ATK_BASE.ToString ();
					break;
				}

			case "HP_BASE":
				{
					result = _HP_BASE.ToString ();
					break;
				}

			case "EXP_BASE":
				{
					result = _EXP_BASE.ToString ();
					break;
				}

			case "FOOD_TYPE":
				{
					result = _FOOD_TYPE.ToString ();
					break;
				}

			case "ATTACK_SE_ID":
				{
					result = _ATTACK_SE_ID.ToString ();
					break;
				}

			case "DEATH_SE_ID":
				{
					result = _DEATH_SE_ID.ToString ();
					break;
				}

			case "ARRAY_ID":
				{
					result = _ARRAY_ID.ToString ();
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
			// Each column appends "{NAME : value} ", so row DATA0 yields "{TYPE : 0} " first and
			// the whole string ends with a trailing space; each += builds a new string.
			result += "{TYPE : " + _TYPE.ToString () + "} ";
			result += "{OFFSET_Y : " + _OFFSET_Y.ToString () + "} ";
			result += "{SCALE_Z : " + _SCALE_Z.ToString () + "} ";
			result += "{DAMAGE_ALERT_Y : " + _DAMAGE_ALERT_Y.ToString () + "} ";
			result += "{WEAK_POINT_RANGE : " + _WEAK_POINT_RANGE.ToString () + "} ";
			result += "{ATTACK_TIME : " + _ATTACK_TIME.ToString () + "} ";
			result += "{ATK_BASE : " + _ATK_BASE.ToString () + "} ";
			result += "{HP_BASE : " + _HP_BASE.ToString () + "} ";
			result += "{EXP_BASE : " + _EXP_BASE.ToString () + "} ";
			result += "{FOOD_TYPE : " + _FOOD_TYPE.ToString () + "} ";
			result += "{ATTACK_SE_ID : " + _ATTACK_SE_ID.ToString () + "} ";
			result += "{DEATH_SE_ID : " + _DEATH_SE_ID.ToString () + "} ";
			result += "{ARRAY_ID : " + _ARRAY_ID.ToString () + "} ";

			return result;
		}
	}
}
