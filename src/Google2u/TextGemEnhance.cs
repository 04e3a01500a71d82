/*
 * Provides a fixed table of 23 short effect labels, each held as a Japanese and an English string,
 * behind a singleton. TextGemEnhanceRow stores the two trimmed strings and exposes them by
 * position, by column name or as a combined string. TextGemEnhance builds all rows in its private
 * constructor in rowIds order and serves them by enum value or by name. DATA0 is the empty-slot
 * label, DATA1 to DATA20 cycle through five stats at 3%, 4%, 5% and 6%, and DATA21 and DATA22
 * lower activation turns by 1 and 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u{
	/// <summary>
	/// Serializable so the two public string fields can be stored by serializers.
	/// </summary>
	[Serializable]
	public class TextGemEnhanceRow: IGoogle2uRow {
		/// <summary>
		/// Index 0 reads this Japanese field and index 1 reads the English one, matching Length and
		/// both switch methods.
		/// </summary>
		public string _TEXT_COMMENT_JP;
		public string _TEXT_COMMENT_US;
		static Dictionary<string,int> RowSearchCache;
		/// <summary>
		/// Both texts are trimmed, so a null argument throws NullReferenceException while the row
		/// is built.
		/// </summary>
		public TextGemEnhanceRow (string __ID, string __TEXT_COMMENT_JP, string __TEXT_COMMENT_US) {
			_TEXT_COMMENT_JP = __TEXT_COMMENT_JP.Trim();
			_TEXT_COMMENT_US = __TEXT_COMMENT_US.Trim();
		}
		public int Length{
			get{
				return 2;
			}
		}
		public string this[int i]	{
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Any index other than 0 or 1 returns string.Empty instead of throwing.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string tData = string.Empty;
			switch (index){
				case 0:
					tData = _TEXT_COMMENT_JP.ToString();
					break;
				case 1:
					tData = _TEXT_COMMENT_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Names are matched case-sensitively without the leading underscore; an unknown name
		/// returns string.Empty.
		/// </summary>
		public string GetStringData(string colID){
			string tData = string.Empty;
			switch (colID){
				case "TEXT_COMMENT_JP":
					tData = _TEXT_COMMENT_JP.ToString();
					break;
				case "TEXT_COMMENT_US":
					tData = _TEXT_COMMENT_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Produces "{TEXT_COMMENT_JP : ...} {TEXT_COMMENT_US : ...} " with a trailing space.
		/// </summary>
		public override string ToString() {
			string tToString = string.Empty;
			tToString += "{TEXT_COMMENT_JP : "+_TEXT_COMMENT_JP.ToString()+"} ";
			tToString += "{TEXT_COMMENT_US : "+_TEXT_COMMENT_US.ToString()+"} ";
			return tToString;
		}
	}
	
	public sealed class TextGemEnhance: IGoogle2uDB {
		public string[] rowNames = new string[]{"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14","DATA15","DATA16","DATA17","DATA18","DATA19","DATA20","DATA21","DATA22"};
		public List<TextGemEnhanceRow>Rows=new List<TextGemEnhanceRow>();
		/// <summary>
		/// Rows must be added in rowIds order. For example, position 13 is DATA13, the 5% attack
		/// label, because lookups index Rows by the enum's value.
		/// </summary>
		TextGemEnhance(){
			Rows.Add(new TextGemEnhanceRow("DATA0" ,"空スロット" ,"Empty slot"));
			Rows.Add(new TextGemEnhanceRow("DATA1" ,"常時最大HP:3%UP" ,"max HP: 3% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA2" ,"常時最大ST:3%UP" ,"max ST: 3% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA3" ,"常時こうげき力:3%UP" ,"attack force: 3% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA4" ,"常時ぼうぎょ力:3%UP" ,"defense force: 3% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA5" ,"常時かいふく力:3%UP" ,"resilience: 3% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA6" ,"常時最大HP:4%UP" ,"up to HP: 4% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA7" ,"常時最大ST:4%UP" ,"max ST: 4% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA8" ,"常時こうげき力:4%UP" ,"attack force: 4% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA9" ,"常時ぼうぎょ力:4%UP" ,"defense force: 4% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA10" ,"常時かいふく力:4%UP" ,"resilience: 4% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA11" ,"常時最大HP:5%UP" ,"max HP: 5% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA12" ,"常時最大ST:5%UP" ,"max ST: 5% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA13" ,"常時こうげき力:5%UP" ,"attack force: 5% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA14" ,"常時ぼうぎょ力:5%UP" ,"Defense: 5% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA15" ,"常時かいふく力:5%UP" ,"resilience: 5% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA16" ,"常時最大HP:6%UP" ,"max HP: 6% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA17" ,"常時最大ST:6%UP" ,"max ST: 6% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA18" ,"常時こうげき力:6%UP" ,"attack force: 6% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA19" ,"常時ぼうぎょ力:6%UP" ,"defense force: 6% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA20" ,"常時かいふく力:6%UP" ,"resilience: 6% UP"));
			Rows.Add(new TextGemEnhanceRow("DATA21" ,"発動ターン-1" ,"Activate turn -1"));
			Rows.Add(new TextGemEnhanceRow("DATA22" ,"発動ターン-2" ,"Activate turn -2"));
		}
		class NestedTextGemEnhance{
			/// <summary>
			/// Built once by the runtime's static initializer and shared by every caller of
			/// Instance.
			/// </summary>
			internal static readonly TextGemEnhance instance = new TextGemEnhance();
		}
		public static TextGemEnhance Instance {
			get{
				return NestedTextGemEnhance.instance;
			}
		}
		public IGoogle2uRow GetGenRow(string in_RowString){
			IGoogle2uRow tRow = null;
			try
			{
				// Enum.Parse also accepts numeric text such as "21". An index past DATA22 raises
				// ArgumentOutOfRangeException, which this ArgumentException handler also catches
				// and logs.
				tRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null after a logged failure, so callers should check before using the row.
			return tRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID){
			IGoogle2uRow tRow = null;
			try
			{
				// Direct list index by enum value, valid only while Rows and rowIds stay in the
				// same order.
				tRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException genException){
				Debug.LogError(in_RowID + " not found: " + genException.Message);
			}
			return tRow;
		}
		/// <summary>
		/// Typed counterpart of GetGenRow by enum, returning the concrete row type.
		/// </summary>
		public TextGemEnhanceRow GetRow(rowIds in_RowID){
			TextGemEnhanceRow tRow = null;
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
		/// Typed counterpart of GetGenRow by string, following the same parse rules and null result
		/// on failure.
		/// </summary>
		public TextGemEnhanceRow GetRow(string in_RowString){
			TextGemEnhanceRow tRow = null;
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
		/// Values 0 to 22 double as list indexes into Rows, so they must keep matching the
		/// constructor's order.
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
			DATA22=22
		};
	}
}
