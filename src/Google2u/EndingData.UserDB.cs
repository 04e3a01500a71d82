// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
    // Sealed Singleton Class
    public sealed class EndingData : IGoogle2uDB
    {
        // Singleton Stuff
        private class NestedEndingData
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static NestedEndingData()
            {
            }

            /// <summary>
            /// Lazily built on first Instance access; the private constructor means this is the
            /// only instance.
            /// </summary>
            internal static readonly EndingData instance = new EndingData();
        }

        // Accessor
        public static EndingData Instance
        {
            get
            {
                return NestedEndingData.instance;
            }
        }

        // EXPLICIT CONSTRUCTOR - INSTANTIATE MEMBERS VIA HARDCODED VALUES
        public string[] rowNames = new string[]{
		"DATA0",
		"DATA1",
		"DATA2",
		"DATA3",
		"DATA4",
		"DATA5",
		"DATA6",
		"DATA7",
		"DATA8",
		"DATA9",
		"DATA10",
		"DATA11",
		"DATA12",
		"DATA13",
		"DATA14",
		"DATA15",
		"DATA16",
		"DATA17",
		"DATA18",
	};

        /// <summary>
        /// Rows are kept in list order, and GetRow indexes by that position, so this order must
        /// match rowIds and rowNames.
        /// </summary>
        public List<EndingDataRow> Rows = new List<EndingDataRow> ();

        private EndingData ()
        {
            // Arguments are ID, EVENT_ID, EVENT_LEN, TEXT_ID. Rows with EVENT_ID 0 mostly carry a
            // TEXT_ID, while rows with a nonzero EVENT_ID, such as DATA5 with 13, carry TEXT_ID 0
            // and length 1.
            Rows.Add (new EndingDataRow ("DATA0", "0", "1", "0"));
            Rows.Add (new EndingDataRow ("DATA1", "0", "5", "0"));
            Rows.Add (new EndingDataRow ("DATA2", "0", "8", "300"));
            Rows.Add (new EndingDataRow ("DATA3", "0", "8", "301"));
            Rows.Add (new EndingDataRow ("DATA4", "0", "1", "298"));
            Rows.Add (new EndingDataRow ("DATA5", "13", "1", "0"));
            Rows.Add (new EndingDataRow ("DATA6", "0", "3", "0"));
            Rows.Add (new EndingDataRow ("DATA7", "0", "1", "299"));
            Rows.Add (new EndingDataRow ("DATA8", "14", "1", "0"));
            Rows.Add (new EndingDataRow ("DATA9", "0", "3", "0"));
            Rows.Add (new EndingDataRow ("DATA10", "0", "3", "233"));
            Rows.Add (new EndingDataRow ("DATA11", "0", "8", "303"));
            Rows.Add (new EndingDataRow ("DATA12", "0", "8", "304"));
            Rows.Add (new EndingDataRow ("DATA13", "0", "5", "305"));
            Rows.Add (new EndingDataRow ("DATA14", "0", "7", "308"));
            Rows.Add (new EndingDataRow ("DATA15", "0", "4", "309"));
            Rows.Add (new EndingDataRow ("DATA16", "10", "1", "0"));
            Rows.Add (new EndingDataRow ("DATA17", "12", "1", "0"));
            // Last row, DATA18, at index 18; the list holds 19 rows, matching the 19 rowNames and
            // enum members.
            Rows.Add (new EndingDataRow ("DATA18", "0", "5", "0"));
        }


        // User Functions

        #region USER_CODE

        #endregion

        // ID Enumeration
        public enum rowIds
        {
            /// <summary>
            /// Values run 0 to 18 with no gaps, so each member's value is its list index.
            /// </summary>
            DATA0 = 0,
            DATA1,
            DATA2,
            DATA3,
            DATA4,
            DATA5,
            DATA6,
            DATA7,
            DATA8,
            DATA9,
            DATA10,
            DATA11,
            DATA12,
            DATA13,
            DATA14,
            DATA15,
            DATA16,
            DATA17,
            DATA18,
        }

        // Get Generic Row
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            IGoogle2uRow rowObject = null;
            try {
                // Parsing a numeric string bypasses the name check: "25" gives an index past the
                // end, and the list's out-of-range exception, which derives from
                // ArgumentException, is logged by this handler too.
                rowObject = Rows [(int)Enum.Parse (typeof(rowIds), in_RowString)];
            } catch (ArgumentException) {
                Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
            }

            return rowObject;
        }

        // Get Generic Row
        public IGoogle2uRow GetGenRow (rowIds in_RowID)
        {
            IGoogle2uRow rowObject = null;
            try {
                // Only KeyNotFoundException is caught, but a List throws
                // ArgumentOutOfRangeException for a bad index, so an undefined rowIds value
                // propagates to the caller.
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public EndingDataRow GetRow (rowIds in_RowID)
        {
            EndingDataRow rowObject = null;
            try {
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public EndingDataRow GetRow (string in_RowString)
        {
            EndingDataRow rowObject = null;
            try {
                // Enum.Parse throws ArgumentException for an unknown or empty name, which is
                // logged, and null is returned; a null argument throws ArgumentNullException,
                // which derives from it and ends the same way.
                rowObject = Rows [(int)Enum.Parse (typeof(rowIds), in_RowString)];
            } catch (ArgumentException) {
                Debug.LogError (in_RowString + " is not a member of the rowIds enumeration.");
            }

            return rowObject;
        }

    }
    // class
}
// namespace
