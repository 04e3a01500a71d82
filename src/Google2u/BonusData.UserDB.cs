// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
    // Sealed Singleton Class
    public sealed class BonusData : IGoogle2uDB
    {
        // Singleton Stuff
        private class NestedBonusData
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static NestedBonusData()
            {
            }

            /// <summary>
            /// The nested class's explicit static constructor keeps this initializer from running
            /// before Instance is first read, so the table is built lazily, once, by the runtime's
            /// thread-safe type initializer.
            /// </summary>
            internal static readonly BonusData instance = new BonusData();
        }

        // Accessor
        public static BonusData Instance
        {
            get
            {
                return NestedBonusData.instance;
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
	};

        /// <summary>
        /// List position is the lookup key: GetRow casts a rowIds value straight to an index, so
        /// rows must stay in the same order as rowNames and the rowIds enum.
        /// </summary>
        public List<BonusDataRow> Rows = new List<BonusDataRow> ();

        private BonusData ()
        {
            // The first argument only labels the row; the constructor does not store it, and the
            // lookup uses list position, so "DATA3" must stay the fourth row added.
            Rows.Add (new BonusDataRow ("DATA0", "0"));
            Rows.Add (new BonusDataRow ("DATA1", "0"));
            Rows.Add (new BonusDataRow ("DATA2", "0"));
            Rows.Add (new BonusDataRow ("DATA3", "4"));
            Rows.Add (new BonusDataRow ("DATA4", "3"));
            Rows.Add (new BonusDataRow ("DATA5", "100"));
            Rows.Add (new BonusDataRow ("DATA6", "100"));
            Rows.Add (new BonusDataRow ("DATA7", "5"));
            Rows.Add (new BonusDataRow ("DATA8", "10"));
        }


        // User Functions

        #region USER_CODE

        #endregion

        // ID Enumeration
        public enum rowIds
        {
            /// <summary>
            /// Members count up from 0 to match list positions; adding a row needs a matching enum
            /// member at the same index.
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
        }

        // Get Generic Row
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            IGoogle2uRow rowObject = null;
            try {
                // Enum.Parse is case-sensitive and also accepts numeric strings, so "3" resolves
                // to DATA3 and "99" yields 99, which then throws ArgumentOutOfRangeException from
                // the list; that derives from ArgumentException, so it is logged here too.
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
                // A List indexer throws ArgumentOutOfRangeException, not KeyNotFoundException, so
                // an undefined rowIds value such as (rowIds)20 escapes this catch.
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public BonusDataRow GetRow (rowIds in_RowID)
        {
            BonusDataRow rowObject = null;
            try {
                // Returns the stored row object itself, so changes a caller makes to its fields
                // are seen by every later lookup through Instance.
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public BonusDataRow GetRow (string in_RowString)
        {
            BonusDataRow rowObject = null;
            try {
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
