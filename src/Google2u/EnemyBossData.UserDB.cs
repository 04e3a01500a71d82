// Generated Class File - Do Not Modify
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
    // Sealed Singleton Class
    public sealed class EnemyBossData : IGoogle2uDB
    {
        // Singleton Stuff
        private class NestedEnemyBossData
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static NestedEnemyBossData()
            {
            }

            /// <summary>
            /// The nested class's type initializer builds the single instance the first time
            /// Instance is read, and the runtime runs it once, so concurrent first readers still
            /// get one shared object and one Rows list.
            /// </summary>
            internal static readonly EnemyBossData instance = new EnemyBossData();
        }

        // Accessor
        public static EnemyBossData Instance
        {
            get
            {
                // Every caller gets the same object; Rows and rowNames are public fields, so a
                // change made through one caller is seen by all.
                return NestedEnemyBossData.instance;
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
	};

        /// <summary>
        /// Position in this list is the lookup key: rowIds.DATA3 reads Rows[3], so the Add calls
        /// below must stay in enum order.
        /// </summary>
        public List<EnemyBossDataRow> Rows = new List<EnemyBossDataRow> ();

        private EnemyBossData ()
        {
            // Arguments are the row id, then the thirteen columns in EnemyBossDataRow field order;
            // here TYPE 0, OFFSET_Y -2.5, HP_BASE 220, EXP_BASE 50 and ARRAY_ID 0.
            Rows.Add (new EnemyBossDataRow ("DATA0", "0", "-2.5", "5", "4", "2.5", "4.5", "28", "220", "50", "3", "21", "31", "0"));
            Rows.Add (new EnemyBossDataRow ("DATA1", "16", "-1.75", "8", "3", "2.5", "7", "12", "150", "10", "3", "47", "51", "1"));
            Rows.Add (new EnemyBossDataRow ("DATA2", "4", "-2.5", "5", "2.7", "1.5", "5.5", "32", "240", "50", "3", "21", "31", "2"));
            Rows.Add (new EnemyBossDataRow ("DATA3", "10", "-2.5", "6", "3", "2.5", "6", "36", "280", "50", "3", "21", "31", "3"));
            Rows.Add (new EnemyBossDataRow ("DATA4", "4", "-2", "3", "2.7", "1.5", "7", "36", "300", "50", "3", "48", "52", "4"));
            Rows.Add (new EnemyBossDataRow ("DATA5", "4", "-2", "3", "2.7", "1.5", "7", "36", "300", "50", "3", "48", "52", "5"));
            Rows.Add (new EnemyBossDataRow ("DATA6", "4", "-2", "3", "2.7", "1.5", "7", "36", "320", "50", "3", "48", "52", "6"));
            Rows.Add (new EnemyBossDataRow ("DATA7", "6", "-2", "5", "2.7", "1.5", "5", "38", "50", "50", "3", "47", "51", "7"));
            Rows.Add (new EnemyBossDataRow ("DATA8", "18", "-2.5", "6", "3", "2.5", "6.5", "38", "350", "50", "3", "21", "31", "8"));
            Rows.Add (new EnemyBossDataRow ("DATA9", "19", "-2.5", "6", "3", "2.5", "6", "40", "420", "200", "0", "21", "31", "9"));
        }


        // User Functions

        #region USER_CODE

        #endregion

        // ID Enumeration
        public enum rowIds
        {
            /// <summary>
            /// Values run from 0 to 9 by implicit increment, matching both the rowNames entries and
            /// the order in which rows are added.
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
        }

        // Get Generic Row
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            IGoogle2uRow rowObject = null;
            try {
                // Enum.Parse also accepts a numeric string, so "4" reaches DATA4 and "12" gives an
                // index past the ten rows; the list's out-of-range exception derives from
                // ArgumentException and is logged here like an unknown name.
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
                // The enum value is cast straight to a list index, so rowIds.DATA9 reads Rows[9]
                // with no name parsing.
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public EnemyBossDataRow GetRow (rowIds in_RowID)
        {
            EnemyBossDataRow rowObject = null;
            try {
                rowObject = Rows [(int)in_RowID];
            } catch (KeyNotFoundException e) {
                Debug.LogError (in_RowID + " not found: " + e.Message);
            }

            return rowObject;
        }

        // Get Row
        public EnemyBossDataRow GetRow (string in_RowString)
        {
            EnemyBossDataRow rowObject = null;
            try {
                // Matching is case-sensitive, so "data3" is logged and null is returned; callers
                // must check the result before using its fields.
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
