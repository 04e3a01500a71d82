/*
 * Holds one row of enemy parameters as typed public fields, converting twelve string cells to int
 * or float when the row is constructed. The constructor is the only place the fields are set. Each
 * cell is parsed on its own, so a bad cell leaves only its own field at zero and logs an error.
 * After construction, the row can be read back as text by column position through the indexer and
 * GetStringDataByIndex, or by column name through GetStringData. ToString returns all fields at
 * once, and all three readers use the same field order.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Google2u
{
    /// <summary>
    /// Marks the class serializable so Unity can save and show its public fields.
    /// </summary>
    [System.Serializable]
    public class EnemyDataRow : IGoogle2uRow
    {
        /// <summary>
        /// Each field keeps its default of 0 if its cell fails to parse. The declaration order here
        /// is the column order that index 0 to 11 uses in the readers below.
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

        /// <summary>
        /// Arguments arrive in column order. Bad text never throws here; every field ends up either
        /// parsed or left at 0.
        /// </summary>
        public EnemyDataRow(string __ID,
                            string __TYPE,
                            string __OFFSET_Y,
                            string __SCALE_Z,
                            string __DAMAGE_ALERT_Y,
                            string __WEAK_POINT_RANGE,
                            string __ATTACK_TIME,
                            string __ATK_BASE,
                            string __HP_BASE,
                            string __EXP_BASE,
                            string __FOOD_TYPE,
                            string __ATTACK_SE_ID,
                            string __DEATH_SE_ID)
        {
            int _TYPE_result;
            // NumberStyles.Any with the invariant culture accepts a point as the decimal
            // separator, commas as group separators, surrounding whitespace, a sign and an
            // exponent. For an int it still rejects any nonzero fraction, so "2.0" gives 2 but
            // "2.5" fails.
            if(int.TryParse( __TYPE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _TYPE_result))
            {
                this._TYPE = _TYPE_result;
            }
            else
            {
                // On failure the field is not assigned and stays 0. A value such as "3000000000"
                // also lands here because it overflows int, and a null or empty cell fails the
                // same way.
                Debug.LogError("Failed To Convert _TYPE string: " + __TYPE + " to int");
            }

            float _OFFSET_Y_result;
            // Because commas count as group separators, a cell written as "1,5" parses to 15
            // rather than 1.5. Only a point is read as the decimal separator.
            if(float.TryParse( __OFFSET_Y ,NumberStyles.Any,CultureInfo.InvariantCulture, out _OFFSET_Y_result))
            {
                this._OFFSET_Y = _OFFSET_Y_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _OFFSET_Y string: " + __OFFSET_Y + " to float");
            }

            float _SCALE_Z_result;
            if(float.TryParse( __SCALE_Z ,NumberStyles.Any,CultureInfo.InvariantCulture, out _SCALE_Z_result))
            {
                this._SCALE_Z = _SCALE_Z_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _SCALE_Z string: " + __SCALE_Z + " to float");
            }

            float _DAMAGE_ALERT_Y_result;
            if(float.TryParse( __DAMAGE_ALERT_Y ,NumberStyles.Any,CultureInfo.InvariantCulture, out _DAMAGE_ALERT_Y_result))
            {
                this._DAMAGE_ALERT_Y = _DAMAGE_ALERT_Y_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _DAMAGE_ALERT_Y string: " + __DAMAGE_ALERT_Y + " to float");
            }

            float _WEAK_POINT_RANGE_result;
            if(float.TryParse( __WEAK_POINT_RANGE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _WEAK_POINT_RANGE_result))
            {
                this._WEAK_POINT_RANGE = _WEAK_POINT_RANGE_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _WEAK_POINT_RANGE string: " + __WEAK_POINT_RANGE + " to float");
            }

            float _ATTACK_TIME_result;
            if(float.TryParse( __ATTACK_TIME ,NumberStyles.Any,CultureInfo.InvariantCulture, out _ATTACK_TIME_result))
            {
                this._ATTACK_TIME = _ATTACK_TIME_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _ATTACK_TIME string: " + __ATTACK_TIME + " to float");
            }

            float _ATK_BASE_result;
            // ATK_BASE and HP_BASE are floats while EXP_BASE below is an int, so "12.5" is
            // accepted here but would fail and log for EXP_BASE.
            if(float.TryParse( __ATK_BASE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _ATK_BASE_result))
            {
                this._ATK_BASE = _ATK_BASE_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _ATK_BASE string: " + __ATK_BASE + " to float");
            }

            float _HP_BASE_result;
            if(float.TryParse( __HP_BASE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _HP_BASE_result))
            {
                this._HP_BASE = _HP_BASE_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _HP_BASE string: " + __HP_BASE + " to float");
            }

            int _EXP_BASE_result;
            if(int.TryParse( __EXP_BASE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _EXP_BASE_result))
            {
                this._EXP_BASE = _EXP_BASE_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _EXP_BASE string: " + __EXP_BASE + " to int");
            }

            int _FOOD_TYPE_result;
            if(int.TryParse( __FOOD_TYPE ,NumberStyles.Any,CultureInfo.InvariantCulture, out _FOOD_TYPE_result))
            {
                this._FOOD_TYPE = _FOOD_TYPE_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _FOOD_TYPE string: " + __FOOD_TYPE + " to int");
            }

            int _ATTACK_SE_ID_result;
            if(int.TryParse( __ATTACK_SE_ID ,NumberStyles.Any,CultureInfo.InvariantCulture, out _ATTACK_SE_ID_result))
            {
                this._ATTACK_SE_ID = _ATTACK_SE_ID_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _ATTACK_SE_ID string: " + __ATTACK_SE_ID + " to int");
            }

            int _DEATH_SE_ID_result;
            if(int.TryParse( __DEATH_SE_ID ,NumberStyles.Any,CultureInfo.InvariantCulture, out _DEATH_SE_ID_result))
            {
                this._DEATH_SE_ID = _DEATH_SE_ID_result;
            }
            else
            {
                Debug.LogError("Failed To Convert _DEATH_SE_ID string: " + __DEATH_SE_ID + " to int");
            }
        }

        private static Dictionary<string, int> columnIndices;

        /// <summary>
        /// Fixed column count that must equal the number of cases in GetStringDataByIndex, since
        /// callers iterating 0 to Length-1 read one field per index.
        /// </summary>
        public int Length {
            get {
                return 12;
            }
        }

        /// <summary>
        /// Read-only positional access that delegates to GetStringDataByIndex, so an out-of-range
        /// index gives an empty string instead of throwing.
        /// </summary>
        public string this[int i] {
            get {
                return GetStringDataByIndex(i);
            }
        }

        /// <summary>
        /// Values are formatted with the current culture, not the invariant one used for parsing.
        /// On a machine using a comma decimal separator, 0.5 comes back as "0,5", and that text
        /// would parse as 5 if fed back to the constructor.
        /// </summary>
        public string GetStringDataByIndex(int index) {
            string result = string.Empty;

            // Index 0 maps to _TYPE and 11 to _DEATH_SE_ID. A negative index, or one of 12 or
            // more, matches no case and leaves the result empty.
            switch(index)
            {
                case 0:
                    result = _TYPE.ToString();
                    break;
                case 1:
                    result = _OFFSET_Y.ToString();
                    break;
                case 2:
                    result = _SCALE_Z.ToString();
                    break;
                case 3:
                    result = _DAMAGE_ALERT_Y.ToString();
                    break;
                case 4:
                    result = _WEAK_POINT_RANGE.ToString();
                    break;
                case 5:
                    result = _ATTACK_TIME.ToString();
                    break;
                case 6:
                    result = _ATK_BASE.ToString();
                    break;
                case 7:
                    result = _HP_BASE.ToString();
                    break;
                case 8:
                    result = _EXP_BASE.ToString();
                    break;
                case 9:
                    result = _FOOD_TYPE.ToString();
                    break;
                case 10:
                    result = _ATTACK_SE_ID.ToString();
                    break;
                case 11:
                    result = _DEATH_SE_ID.ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Column names are matched exactly and case-sensitively, without the leading underscore:
        /// "HP_BASE" matches, but "hp_base" and "_HP_BASE" do not. Unknown or null names return an
        /// empty string.
        /// </summary>
        public string GetStringData(string colID) {
            string result = string.Empty;

            switch(colID)
            {
                case "TYPE":
                    result = _TYPE.ToString();
                    break;
                case "OFFSET_Y":
                    result = _OFFSET_Y.ToString();
                    break;
                case "SCALE_Z":
                    result = _SCALE_Z.ToString();
                    break;
                case "DAMAGE_ALERT_Y":
                    result = _DAMAGE_ALERT_Y.ToString();
                    break;
                case "WEAK_POINT_RANGE":
                    result = _WEAK_POINT_RANGE.ToString();
                    break;
                case "ATTACK_TIME":
                    result = _ATTACK_TIME.ToString();
                    break;
                case "ATK_BASE":
                    result = _ATK_BASE.ToString();
                    break;
                case "HP_BASE":
                    result = _HP_BASE.ToString();
                    break;
                case "EXP_BASE":
                    result = _EXP_BASE.ToString();
                    break;
                case "FOOD_TYPE":
                    result = _FOOD_TYPE.ToString();
                    break;
                case "ATTACK_SE_ID":
                    result = _ATTACK_SE_ID.ToString();
                    break;
                case "DEATH_SE_ID":
                    result = _DEATH_SE_ID.ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds a one-line "{NAME : value} " listing in column order, with a trailing space after
        /// the last entry. Numbers use the current culture, as in the other readers.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;

            result += "{TYPE : " + _TYPE.ToString() +"} ";
            result += "{OFFSET_Y : " + _OFFSET_Y.ToString() +"} ";
            result += "{SCALE_Z : " + _SCALE_Z.ToString() +"} ";
            result += "{DAMAGE_ALERT_Y : " + _DAMAGE_ALERT_Y.ToString() +"} ";
            result += "{WEAK_POINT_RANGE : " + _WEAK_POINT_RANGE.ToString() +"} ";
            result += "{ATTACK_TIME : " + _ATTACK_TIME.ToString() +"} ";
            result += "{ATK_BASE : " + _ATK_BASE.ToString() +"} ";
            result += "{HP_BASE : " + _HP_BASE.ToString() +"} ";
            result += "{EXP_BASE : " + _EXP_BASE.ToString() +"} ";
            result += "{FOOD_TYPE : " + _FOOD_TYPE.ToString() +"} ";
            result += "{ATTACK_SE_ID : " + _ATTACK_SE_ID.ToString() +"} ";
            result += "{DEATH_SE_ID : " + _DEATH_SE_ID.ToString() +"} ";
            return result;
        }
    }
}
