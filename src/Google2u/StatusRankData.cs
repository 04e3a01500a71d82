/*
 * Holds a fixed table of 25 status rank rows in memory, built once when the singleton is first
 * created and then read through lookup methods. The private constructor adds rows to Rows in
 * order, so each row's list index equals its rowIds value and its position in rowNames. Every
 * lookup depends on that alignment. Callers reach the table through Instance and fetch a row by
 * enum value, which indexes Rows directly, or by name, which Enum.Parse turns into the same index.
 * Rows come back typed as StatusRankDataRow or through the IGoogle2uRow interface.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u{
	public sealed class StatusRankData: IGoogle2uDB {
		/// <summary>
		/// Lists the row IDs in the same order as Rows and rowIds, so adding a row means adding it
		/// at the same position in all three places.
		/// </summary>
		public string[] rowNames = new string[]{"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22","DATA23","DATA24"};
		public List<StatusRankDataRow>Rows=new List<StatusRankDataRow>();
		/// <summary>
		/// Private, so the only instance is the one Instance hands out. In each row the second
		/// argument is the index as text. The third argument is the fifth argument, then the
		/// fourth, then a closing tag: for DATA1, "&lt;color=#8E8E8EFF&gt;" + "[G  ]" +
		/// "&lt;/color&gt;". DATA0 holds zeros in the six numeric columns. Each of those columns
		/// rises from row to row, e.g. 151, 154, 156 in the sixth.
		/// </summary>
		StatusRankData(){
			// The color changes every three rows (DATA0 to DATA2, DATA3 to DATA5, and so on), so
			// each letter's minus, plain and plus ranks share one tag.
			Rows.Add(new StatusRankDataRow("DATA0" ,"0" ,"<color=#8E8E8EFF>[G−]</color>" ,"[G−]" ,"<color=#8E8E8EFF>" ,"0" ,"0" ,"0" ,"0" ,"0" ,"0"));
			Rows.Add(new StatusRankDataRow("DATA1" ,"1" ,"<color=#8E8E8EFF>[G  ]</color>" ,"[G  ]" ,"<color=#8E8E8EFF>" ,"151" ,"401" ,"15" ,"9" ,"26" ,"100"));
			Rows.Add(new StatusRankDataRow("DATA2" ,"2" ,"<color=#8E8E8EFF>[G+]</color>" ,"[G+]" ,"<color=#8E8E8EFF>" ,"154" ,"405" ,"18" ,"12" ,"29" ,"230"));
			Rows.Add(new StatusRankDataRow("DATA3" ,"3" ,"<color=#004CFFFF>[F−]</color>" ,"[F−]" ,"<color=#004CFFFF>" ,"156" ,"411" ,"21" ,"15" ,"31" ,"374"));
			Rows.Add(new StatusRankDataRow("DATA4" ,"4" ,"<color=#004CFFFF>[F  ]</color>" ,"[F  ]" ,"<color=#004CFFFF>" ,"160" ,"419" ,"26" ,"20" ,"35" ,"528"));
			Rows.Add(new StatusRankDataRow("DATA5" ,"5" ,"<color=#004CFFFF>[F+]</color>" ,"[F+]" ,"<color=#004CFFFF>" ,"164" ,"430" ,"31" ,"25" ,"39" ,"690"));
			Rows.Add(new StatusRankDataRow("DATA6" ,"6" ,"<color=#00FFF4FF>[E−]</color>" ,"[E−]" ,"<color=#00FFF4FF>" ,"168" ,"444" ,"38" ,"32" ,"43" ,"859"));
			Rows.Add(new StatusRankDataRow("DATA7" ,"7" ,"<color=#00FFF4FF>[E  ]</color>" ,"[E  ]" ,"<color=#00FFF4FF>" ,"173" ,"460" ,"45" ,"39" ,"48" ,"1034"));
			Rows.Add(new StatusRankDataRow("DATA8" ,"8" ,"<color=#00FFF4FF>[E+]</color>" ,"[E+]" ,"<color=#00FFF4FF>" ,"178" ,"479" ,"53" ,"47" ,"53" ,"1213"));
			Rows.Add(new StatusRankDataRow("DATA9" ,"9" ,"<color=#34FF01FF>[D−]</color>" ,"[D−]" ,"<color=#34FF01FF>" ,"184" ,"501" ,"62" ,"56" ,"59" ,"1397"));
			Rows.Add(new StatusRankDataRow("DATA10" ,"10" ,"<color=#34FF01FF>[D  ]</color>" ,"[D  ]" ,"<color=#34FF01FF>" ,"190" ,"526" ,"72" ,"66" ,"65" ,"1585"));
			Rows.Add(new StatusRankDataRow("DATA11" ,"11" ,"<color=#34FF01FF>[D+]</color>" ,"[D+]" ,"<color=#34FF01FF>" ,"197" ,"554" ,"83" ,"77" ,"72" ,"1777"));
			Rows.Add(new StatusRankDataRow("DATA12" ,"12" ,"<color=#FF5900FF>[C−]</color>" ,"[C−]" ,"<color=#FF5900FF>" ,"204" ,"585" ,"94" ,"88" ,"79" ,"1973"));
			Rows.Add(new StatusRankDataRow("DATA13" ,"13" ,"<color=#FF5900FF>[C  ]</color>" ,"[C  ]" ,"<color=#FF5900FF>" ,"211" ,"619" ,"106" ,"100" ,"86" ,"2172"));
			Rows.Add(new StatusRankDataRow("DATA14" ,"14" ,"<color=#FF5900FF>[C+]</color>" ,"[C+]" ,"<color=#FF5900FF>" ,"219" ,"656" ,"119" ,"113" ,"94" ,"2374"));
			Rows.Add(new StatusRankDataRow("DATA15" ,"15" ,"<color=#FF0000FF>[B−]</color>" ,"[B−]" ,"<color=#FF0000FF>" ,"227" ,"695" ,"132" ,"126" ,"102" ,"2579"));
			Rows.Add(new StatusRankDataRow("DATA16" ,"16" ,"<color=#FF0000FF>[B  ]</color>" ,"[B  ]" ,"<color=#FF0000FF>" ,"235" ,"738" ,"146" ,"140" ,"110" ,"2786"));
			Rows.Add(new StatusRankDataRow("DATA17" ,"17" ,"<color=#FF0000FF>[B+]</color>" ,"[B+]" ,"<color=#FF0000FF>" ,"244" ,"784" ,"161" ,"155" ,"119" ,"2996"));
			Rows.Add(new StatusRankDataRow("DATA18" ,"18" ,"<color=#FF00D8FF>[A−]</color>" ,"[A−]" ,"<color=#FF00D8FF>" ,"252" ,"833" ,"176" ,"170" ,"127" ,"3209"));
			Rows.Add(new StatusRankDataRow("DATA19" ,"19" ,"<color=#FF00D8FF>[A  ]</color>" ,"[A  ]" ,"<color=#FF00D8FF>" ,"262" ,"885" ,"193" ,"187" ,"137" ,"3424"));
			Rows.Add(new StatusRankDataRow("DATA20" ,"20" ,"<color=#FF00D8FF>[A+]</color>" ,"[A+]" ,"<color=#FF00D8FF>" ,"271" ,"940" ,"209" ,"203" ,"146" ,"3642"));
			Rows.Add(new StatusRankDataRow("DATA21" ,"21" ,"<color=#F0FF00FF>[S−]</color>" ,"[S−]" ,"<color=#F0FF00FF>" ,"281" ,"998" ,"227" ,"221" ,"156" ,"3861"));
			Rows.Add(new StatusRankDataRow("DATA22" ,"22" ,"<color=#F0FF00FF>[S  ]</color>" ,"[S  ]" ,"<color=#F0FF00FF>" ,"291" ,"1060" ,"245" ,"239" ,"166" ,"4083"));
			Rows.Add(new StatusRankDataRow("DATA23" ,"23" ,"<color=#F0FF00FF>[S+]</color>" ,"[S+]" ,"<color=#F0FF00FF>" ,"301" ,"1124" ,"264" ,"258" ,"176" ,"4306"));
			// DATA24 keeps the color of DATA21 to DATA23 and carries the label [SS], so the last
			// color covers four rows instead of three.
			Rows.Add(new StatusRankDataRow("DATA24" ,"24" ,"<color=#F0FF00FF>[SS]</color>" ,"[SS]" ,"<color=#F0FF00FF>" ,"312" ,"1192" ,"283" ,"277" ,"187" ,"4532"));
		}
		/// <summary>
		/// Holds the single instance in a static readonly field. The runtime runs that initializer
		/// once, so concurrent first calls to Instance get the same object without explicit
		/// locking.
		/// </summary>
		class NestedStatusRankData{
			internal static readonly StatusRankData instance = new StatusRankData();
		}
		public static StatusRankData Instance {
			get{
				return NestedStatusRankData.instance;
			}
		}
		public IGoogle2uRow GetGenRow(string in_RowString){
			IGoogle2uRow tRow = null;
			try
			{
				// Enum.Parse is case-sensitive here and also accepts numeric text, so "3" selects
				// DATA3. An unknown name throws ArgumentException. A number past the last row
				// makes the list throw ArgumentOutOfRangeException, which derives from
				// ArgumentException, so the same handler catches both.
				tRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// On a caught failure the error is logged and null is returned, so callers must check
			// the result before use.
			return tRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID){
			IGoogle2uRow tRow = null;
			try
			{
				// Casts the enum to its integer and uses it as the list index. This only finds the
				// right row while Rows is filled in rowIds order.
				tRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException genException){
				Debug.LogError(in_RowID + " not found: " + genException.Message);
			}
			return tRow;
		}
		/// <summary>
		/// Same lookup as GetGenRow by enum, but returns the concrete row type so callers can read
		/// its fields directly.
		/// </summary>
		public StatusRankDataRow GetRow(rowIds in_RowID){
			StatusRankDataRow tRow = null;
			try
			{
				tRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException genException){
				Debug.LogError(in_RowID + " not found: " + genException.Message);
			}
			return tRow;
		}
		/// <summary>
		/// Same name parsing as GetGenRow by string, including numeric text, and returns null after
		/// logging when parsing or indexing fails.
		/// </summary>
		public StatusRankDataRow GetRow(string in_RowString){
			StatusRankDataRow tRow = null;
			try
			{
				tRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return tRow;
		}
		/// <summary>
		/// Each value must equal its row's position in Rows, because the lookups use it directly as
		/// a list index.
		/// </summary>
		public enum rowIds{
			DATA0=0,
			DATA1=1,
			DATA2=2,
			DATA3=3,
			DATA4=4,
			DATA5=5,
			DATA6=6,
			DATA7=7,
			DATA8=8,
			DATA9=9,
			DATA10=10,
			DATA11=11,
			DATA12=12,
			DATA13=13,
			DATA14=14,
			DATA15=15,
			DATA16=16,
			DATA17=17,
			DATA18=18,
			DATA19=19,
			DATA20=20,
			DATA21=21,
			DATA22=22,
			DATA23=23,
			DATA24=24
		};
	}
}
