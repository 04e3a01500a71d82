/*
 * Keeps a fixed table of 43 equipment-name rows, built in code the first time Instance is read,
 * and hands rows out by id. An id arrives either as a rowIds value or as its name in a string.
 * Both end up as the enum's integer value, which is used as a position in Rows, so the order of
 * the Rows.Add calls has to follow the enum. A string that names no row is logged through Unity's
 * Debug.LogError and yields null instead of an exception. Each TextListEquipRow stores fourteen
 * trimmed texts, seven Japanese then seven English, readable by position, by column name or as one
 * debug string.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	using System;

	#region IGoogle2uDB
	/// <summary>
	/// Singleton table of equipment names for 43 tiers. Each row holds seven Japanese and seven
	/// English texts: weapon, armour, three rings and two pendants.
	/// </summary>
	public sealed class TextListEquip : IGoogle2uDB
	{
		/// <summary>
		/// Members carry no explicit values, so they run from DATA0 at 0 to DATA42 at 42. Every
		/// lookup casts the member to int and uses it as a Rows position, so a new member needs a
		/// row added at the same position in the constructor.
		/// </summary>
		public enum rowIds
		{
			DATA0,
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
			DATA19,
			DATA20,
			DATA21,
			DATA22,
			DATA23,
			DATA24,
			DATA25,
			DATA26,
			DATA27,
			DATA28,
			DATA29,
			DATA30,
			DATA31,
			DATA32,
			DATA33,
			DATA34,
			DATA35,
			DATA36,
			DATA37,
			DATA38,
			DATA39,
			DATA40,
			DATA41,
			DATA42
		}
		
		/// <summary>
		/// Holds the enum member names as strings in enum order, so rowNames[n] is "DATAn" and
		/// names the row at Rows[n]. It has to be kept in step with rowIds by hand.
		/// </summary>
		public string[] rowNames = {"DATA0", "DATA1", "DATA2", "DATA3", "DATA4", "DATA5", "DATA6", "DATA7", "DATA8", "DATA9", "DATA10", "DATA11", "DATA12", "DATA13", "DATA14", "DATA15", "DATA16", "DATA17", "DATA18", "DATA19", "DATA20", "DATA21", "DATA22", "DATA23", "DATA24", "DATA25", "DATA26", "DATA27", "DATA28", "DATA29", "DATA30", "DATA31", "DATA32", "DATA33", "DATA34", "DATA35", "DATA36", "DATA37", "DATA38", "DATA39", "DATA40", "DATA41", "DATA42"};
		/// <summary>
		/// Filled only by the private constructor, but public and mutable. Adding, removing or
		/// reordering entries from outside changes which row an id returns, for every caller of the
		/// shared instance.
		/// </summary>
		public List<TextListEquipRow> Rows = new List<TextListEquipRow>();

        /// <summary>
		/// シングルトン実装とSPREAD SHEETS行の静的初期化
		/// </summary>
		private TextListEquip() 
		{
			// Rows are appended in enum order. Because lookups go by position, the call order
			// decides which rowIds member reaches each row, not the id string passed first. The
			// remaining fourteen arguments follow the field order of TextListEquipRow.
			Rows.Add( new TextListEquipRow("DATA0","木のぼう","なし","なし","なし","なし","なし","なし","A wooden stick","None","None","None","None","None","None")); 
			// DATA0 names only the weapon and fills the other six slots with なし / None. From DATA1
			// on, rows come in threes per material, pairing knife with cloak, sword with robe and
			// axe with armour, while the five ring and pendant texts repeat within each three.
			Rows.Add( new TextListEquipRow("DATA1","木のナイフ","皮のマント","リング[力]","リング[拳]","リング[守]","ペンダント[力]","ペンダント[守]","Knife of wood","Skin cloak","Ring [ATK]","Ring [fist]","Ring [DEF]","Pendant [ATK]","Pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA2","木のソード","皮のローブ","リング[力]","リング[拳]","リング[守]","ペンダント[力]","ペンダント[守]","Tree of Sword","Lobe of the skin","Ring [ATK]","Ring [fist]","Ring [DEF]","Pendant [ATK]","Pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA3","木のアックス","皮のアーマー","リング[力]","リング[拳]","リング[守]","ペンダント[力]","ペンダント[守]","Tree of Axe","Skin of armor","Ring [ATK]","Ring [fist]","Ring [DEF]","Pendant [ATK]","Pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA4","鉄のナイフ","鉄のマント","鉄のリング[力]","鉄のリング[拳]","鉄のリング[守]","鉄のペンダント[力]","鉄のペンダント[守]","Iron knife","Iron cloak","Iron ring [ATK]","Iron ring [fist]","Iron ring [DEF]","Iron pendant [ATK]","Iron pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA5","鉄のソード","鉄のローブ","鉄のリング[力]","鉄のリング[拳]","鉄のリング[守]","鉄のペンダント[力]","鉄のペンダント[守]","Iron Sword","Robe of iron","Iron ring [ATK]","Iron ring [fist]","Iron ring [DEF]","Iron pendant [ATK]","Iron pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA6","鉄のアックス","鉄のアーマー","鉄のリング[力]","鉄のリング[拳]","鉄のリング[守]","鉄のペンダント[力]","鉄のペンダント[守]","Iron Axe","Iron Armor","Iron ring [ATK]","Iron ring [fist]","Iron ring [DEF]","Iron pendant [ATK]","Iron pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA7","ヒスイナイフ","ヒスイマント","ヒスイリング[力]","ヒスイリング[拳]","ヒスイリング[守]","ヒスイペンダント[力]","ヒスイペンダント[守]","Jade knife","Hisuimanto","Jade ring [ATK]","Jade ring [fist]","Jade ring [DEF]","Jade pendant [ATK]","Jade pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA8","ヒスイソード","ヒスイローブ","ヒスイリング[力]","ヒスイリング[拳]","ヒスイリング[守]","ヒスイペンダント[力]","ヒスイペンダント[守]","Hisuisodo","Hisuirobu","Jade ring [ATK]","Jade ring [fist]","Jade ring [DEF]","Jade pendant [ATK]","Jade pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA9","ヒスイアックス","ヒスイアーマー","ヒスイリング[力]","ヒスイリング[拳]","ヒスイリング[守]","ヒスイペンダント[力]","ヒスイペンダント[守]","Jade ax","Jade armor","Jade ring [ATK]","Jade ring [fist]","Jade ring [DEF]","Jade pendant [ATK]","Jade pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA10","サファイアナイフ","サファイアマント","サファイアリング[力]","サファイアリング[拳]","サファイアリング[守]","サファイアペンダント[力]","サファイアペンダント[守]","Sapphire knife","Sapphire cloak","Sapphire ring [ATK]","Sapphire ring [fist]","Sapphire ring [DEF]","Sapphire pendant [ATK]","Sapphire pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA11","サファイアソード","サファイアローブ","サファイアリング[力]","サファイアリング[拳]","サファイアリング[守]","サファイアペンダント[力]","サファイアペンダント[守]","Sapphire Sword","Sapphire Robe","Sapphire ring [ATK]","Sapphire ring [fist]","Sapphire ring [DEF]","Sapphire pendant [ATK]","Sapphire pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA12","サファイアアックス","サファイアアーマー","サファイアリング[力]","サファイアリング[拳]","サファイアリング[守]","サファイアペンダント[力]","サファイアペンダント[守]","Sapphire Axe","Sapphire Armor","Sapphire ring [ATK]","Sapphire ring [fist]","Sapphire ring [DEF]","Sapphire pendant [ATK]","Sapphire pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA13","アイスナイフ","アイスマント","アイスリング[力]","アイスリング[拳]","アイスリング[守]","アイスペンダント[力]","アイスペンダント[守]","Ice knife","Ice cloak","Aisling [ATK]","Aisling [fist]","Aisling [DEF]","Ice pendant [ATK]","Ice pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA14","アイスソード","アイスローブ","アイスリング[力]","アイスリング[拳]","アイスリング[守]","アイスペンダント[力]","アイスペンダント[守]","Ice Sword","Ice Robe","Aisling [ATK]","Aisling [fist]","Aisling [DEF]","Ice pendant [ATK]","Ice pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA15","アイスアックス","アイスアーマー","アイスリング[力]","アイスリング[拳]","アイスリング[守]","アイスペンダント[力]","アイスペンダント[守]","Ice Axe","Ice Armor","Aisling [ATK]","Aisling [fist]","Aisling [DEF]","Ice pendant [ATK]","Ice pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA16","ゴールドナイフ","ゴールドマント","ゴールドリング[力]","ゴールドリング[拳]","ゴールドリング[守]","ゴールドペンダント[力]","ゴールドペンダント[守]","Gold knife","Gold cloak","Gold Ring [ATK]","Gold Ring [fist]","Gold Ring [DEF]","Gold pendant [ATK]","Gold pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA17","ゴールドソード","ゴールドローブ","ゴールドリング[力]","ゴールドリング[拳]","ゴールドリング[守]","ゴールドペンダント[力]","ゴールドペンダント[守]","Gold Sword","Gold Robe","Gold Ring [ATK]","Gold Ring [fist]","Gold Ring [DEF]","Gold pendant [ATK]","Gold pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA18","ゴールドアックス","ゴールドアーマー","ゴールドリング[力]","ゴールドリング[拳]","ゴールドリング[守]","ゴールドペンダント[力]","ゴールドペンダント[守]","Gold Axe","Gold Armor","Gold Ring [ATK]","Gold Ring [fist]","Gold Ring [DEF]","Gold pendant [ATK]","Gold pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA19","ブラッドナイフ","ブラッドマント","ブラッドリング[力]","ブラッドリング[拳]","ブラッドリング[守]","ブラッドペンダント[力]","ブラッドペンダント[守]","Brad knife","Brad cloak","Brad Ring [ATK]","Brad Ring [fist]","Brad Ring [DEF]","Brad pendant [ATK]","Brad pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA20","ブラッドソード","ブラッドローブ","ブラッドリング[力]","ブラッドリング[拳]","ブラッドリング[守]","ブラッドペンダント[力]","ブラッドペンダント[守]","Blood Sword","Brad Robe","Brad Ring [ATK]","Brad Ring [fist]","Brad Ring [DEF]","Brad pendant [ATK]","Brad pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA21","ブラッドアックス","ブラッドアーマー","ブラッドリング[力]","ブラッドリング[拳]","ブラッドリング[守]","ブラッドペンダント[力]","ブラッドペンダント[守]","Blood Axe","Blood Armor","Brad Ring [ATK]","Brad Ring [fist]","Brad Ring [DEF]","Brad pendant [ATK]","Brad pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA22","ダークナイフ","ダークマント","ダークリング[力]","ダークリング[拳]","ダークリング[守]","ダークペンダント[力]","ダークペンダント[守]","Dark knife","Dark cloak","Dark Ring [ATK]","Dark Ring [fist]","Dark Ring [DEF]","Dark pendant [ATK]","Dark pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA23","ダークソード","ダークローブ","ダークリング[力]","ダークリング[拳]","ダークリング[守]","ダークペンダント[力]","ダークペンダント[守]","Dark Sword","Dark Robe","Dark Ring [ATK]","Dark Ring [fist]","Dark Ring [DEF]","Dark pendant [ATK]","Dark pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA24","ダークアックス","ダークアーマー","ダークリング[力]","ダークリング[拳]","ダークリング[守]","ダークペンダント[力]","ダークペンダント[守]","Dark Axe","Dark Armor","Dark Ring [ATK]","Dark Ring [fist]","Dark Ring [DEF]","Dark pendant [ATK]","Dark pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA25","プラチナナイフ","プラチナマント","プラチナリング[力]","プラチナリング[拳]","プラチナリング[守]","プラチナペンダント[力]","プラチナペンダント[守]","Platinum knife","Platinum cloak","Platinum ring [ATK]","Platinum ring [fist]","Platinum ring [DEF]","Platinum pendant [ATK]","Platinum pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA26","プラチナソード","プラチナローブ","プラチナリング[力]","プラチナリング[拳]","プラチナリング[守]","プラチナペンダント[力]","プラチナペンダント[守]","Platinum Sword","Platinum Robe","Platinum ring [ATK]","Platinum ring [fist]","Platinum ring [DEF]","Platinum pendant [ATK]","Platinum pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA27","プラチナアックス","プラチナアーマー","プラチナリング[力]","プラチナリング[拳]","プラチナリング[守]","プラチナペンダント[力]","プラチナペンダント[守]","Platinum Axe","Platinum Armor","Platinum ring [ATK]","Platinum ring [fist]","Platinum ring [DEF]","Platinum pendant [ATK]","Platinum pendant [DEF]")); 
			// DATA28 to DATA42 repeat the same three SP texts five times. They are still separate
			// rows, so a lookup by id returns a distinct object even when the texts match.
			Rows.Add( new TextListEquipRow("DATA28","SPナイフ","SPマント","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP knife","SP cloak","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA29","SPソード","SPローブ","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Sword","SP Robe","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA30","SPアックス","SPアーマー","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Axe","SP Armor","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA31","SPナイフ","SPマント","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP knife","SP cloak","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA32","SPソード","SPローブ","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Sword","SP Robe","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA33","SPアックス","SPアーマー","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Axe","SP Armor","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA34","SPナイフ","SPマント","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP knife","SP cloak","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA35","SPソード","SPローブ","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Sword","SP Robe","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA36","SPアックス","SPアーマー","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Axe","SP Armor","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA37","SPナイフ","SPマント","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP knife","SP cloak","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA38","SPソード","SPローブ","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Sword","SP Robe","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA39","SPアックス","SPアーマー","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Axe","SP Armor","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA40","SPナイフ","SPマント","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP knife","SP cloak","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA41","SPソード","SPローブ","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Sword","SP Robe","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
			Rows.Add( new TextListEquipRow("DATA42","SPアックス","SPアーマー","SPリング[力]","SPリング[拳]","SPリング[守]","SPペンダント[力]","SPペンダント[守]","SP Axe","SP Armor","SP ring [ATK]","SP ring [fist]","SP ring [DEF]","SP pendant [ATK]","SP pendant [DEF]")); 
		}

        /// <summary>
		/// シングルトンのインスタンスを返却します。
		/// </summary>
		public static TextListEquip Instance 
		{
			get {
				// The first read triggers NestedTextListEquip's static initialization, which runs
				// the private constructor. The runtime does that once, even under concurrent first
				// reads, so every later read returns the same object and the same Rows list.
				return NestedTextListEquip.instance;
			}
		}

		/// <summary>
		/// Holder type whose only member is the instance field, so the table is built when Instance
		/// is first read and not earlier.
		/// </summary>
		class NestedTextListEquip
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedTextListEquip()
			{

			}
			
			internal static readonly TextListEquip instance = new TextListEquip();
		}

	    /// <summary>
		/// 行Id文字列から、行状態を返却する関数です。
		/// </summary>
		/// <returns>IGoogle2uRow行</returns>
		/// <param name="inRowString">In row string.</param>
		public IGoogle2uRow GetGenRow(string inRowString) 
		{
			// Stays null when parsing fails, and that null is what the caller receives.
			IGoogle2uRow selectedRow = null;
			
			try
			{
				// Enum.Parse is case-sensitive and also takes numeric strings, so "DATA5" and "5"
				// both reach Rows[5]. "data5", an empty string or null throws an ArgumentException
				// or a subclass, which is caught below. A number such as "50" parses, but the list
				// indexer then throws ArgumentOutOfRangeException; that type derives from
				// ArgumentException, so it is caught too.
				selectedRow = Rows[(int)Enum.Parse(typeof(rowIds), inRowString)];
			}
			catch(ArgumentException)
			{
				// Logs and carries on, so the method returns null rather than throwing, and
				// callers need a null check before using the row.
				Debug.LogError(inRowString + " is not a member of the rowIds enumeration.");
			}
			return selectedRow;
		}
		
		/// <summary>
		/// enumに基づく行Idから、行状態を返却する関数です。
		/// </summary>
		/// <returns>IGoogle2uRow行</returns>
		/// <param name="inRowID">In row I.</param>
		public IGoogle2uRow GetGenRow(rowIds inRowID) 
		{
			IGoogle2uRow selectedRow = null; 
			try
			{
				// The member's integer value is the list position: DATA7 casts to 7 and gives the
				// jade knife row.
				selectedRow = Rows[(int)inRowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(inRowID + " not found: " + e.Message);
			}
			return selectedRow; 
		}
		
		/// <summary>
		/// enumに基づく行Idから、行状態を返却する関数です。
		/// </summary>
		/// <returns>TextListEquip行</returns>
		/// <param name="inRowID">In row I.</param>
		public TextListEquipRow GetRow(rowIds inRowID) 
		{
			// Same lookup as the rowIds overload of GetGenRow, but typed as TextListEquipRow so
			// callers can read the named fields without a cast. Both return the same object for
			// the same id.
			TextListEquipRow selectedRow = null; 
			try
			{
				selectedRow = Rows[(int)inRowID];
			}
			catch(KeyNotFoundException e)
			{
				Debug.LogError(inRowID + " not found: " + e.Message);
			}
			return selectedRow;
		}
		
		/// <summary>
		/// 行Id文字列から、行状態を返却する関数です。
		/// </summary>
		/// <returns>TextListEquip行</returns>
		/// <param name="inRowString">In row string.</param>
		public TextListEquipRow GetRow(string inRowString) 
		{
			TextListEquipRow selectedRow = null;
			
			try
			{
				// Same parsing and error handling as the string overload of GetGenRow:
				// case-sensitive names or numeric strings, with failures logged and null returned.
				selectedRow = Rows[(int)Enum.Parse(typeof(rowIds), inRowString)];
			}
			catch(ArgumentException)
			{
				Debug.LogError(inRowString + " is not a member of the rowIds enumeration.");
			}
			return selectedRow;
		}
	}
	#endregion

	#region TextListEquipRow, IGoogle2uRow
	/// <summary>
	/// Marks the row for serialization; all of its state is the fourteen public string fields
	/// below.
	/// </summary>
	[System.Serializable]
	public class TextListEquipRow : IGoogle2uRow
	{
		/// <summary>
		/// Fields 0 to 6 hold the Japanese texts and 7 to 13 the English ones in the same slot
		/// order, so slot k sits at index k in Japanese and at k + 7 in English. The constructor,
		/// GetStringDataByIndex and ToString all share this order.
		/// </summary>
		public string _TEXT_WEAPON_JP;
		public string _TEXT_ARMOR_JP;
		public string _TEXT_RING_E_ATK_JP;
		public string _TEXT_RING_S_ATK_JP;
		public string _TEXT_RING_DEF_JP;
		public string _TEXT_RING2_E_ATK_JP;
		public string _TEXT_RING2_DEF_JP;
		public string _TEXT_WEAPON_US;
		public string _TEXT_ARMOR_US;
		public string _TEXT_RING_E_ATK_US;
		public string _TEXT_RING_S_ATK_US;
		public string _TEXT_RING_DEF_US;
		public string _TEXT_RING2_E_ATK_US;
		public string _TEXT_RING2_DEF_US;
		
		/// <summary>
		/// Every text is passed through Trim, so leading and trailing whitespace is dropped, and a
		/// null text throws NullReferenceException here.
		/// </summary>
		public TextListEquipRow(string __ID, string __TEXT_WEAPON_JP, string __TEXT_ARMOR_JP, string __TEXT_RING_E_ATK_JP, string __TEXT_RING_S_ATK_JP, string __TEXT_RING_DEF_JP, string __TEXT_RING2_E_ATK_JP, string __TEXT_RING2_DEF_JP, string __TEXT_WEAPON_US, string __TEXT_ARMOR_US, string __TEXT_RING_E_ATK_US, string __TEXT_RING_S_ATK_US, string __TEXT_RING_DEF_US, string __TEXT_RING2_E_ATK_US, string __TEXT_RING2_DEF_US)
		{
			this._TEXT_WEAPON_JP = __TEXT_WEAPON_JP.Trim();
			this._TEXT_ARMOR_JP = __TEXT_ARMOR_JP.Trim();
			this._TEXT_RING_E_ATK_JP = __TEXT_RING_E_ATK_JP.Trim();
			this._TEXT_RING_S_ATK_JP = __TEXT_RING_S_ATK_JP.Trim();
			this._TEXT_RING_DEF_JP = __TEXT_RING_DEF_JP.Trim();
			this._TEXT_RING2_E_ATK_JP = __TEXT_RING2_E_ATK_JP.Trim();
			this._TEXT_RING2_DEF_JP = __TEXT_RING2_DEF_JP.Trim();
			this._TEXT_WEAPON_US = __TEXT_WEAPON_US.Trim();
			this._TEXT_ARMOR_US = __TEXT_ARMOR_US.Trim();
			this._TEXT_RING_E_ATK_US = __TEXT_RING_E_ATK_US.Trim();
			this._TEXT_RING_S_ATK_US = __TEXT_RING_S_ATK_US.Trim();
			this._TEXT_RING_DEF_US = __TEXT_RING_DEF_US.Trim();
			this._TEXT_RING2_E_ATK_US = __TEXT_RING2_E_ATK_US.Trim();
			this._TEXT_RING2_DEF_US = __TEXT_RING2_DEF_US.Trim();
		}		

		// IGoogle2uRow API準拠
		public int Length { get { return 14; } }
		/// <summary>
		/// Together with a Length of 14, this lets a caller loop over indexes 0 to 13; row[i] is
		/// the same as GetStringDataByIndex(i).
		/// </summary>
		public string this[int i] { get { return GetStringDataByIndex(i); } }
		
		public string GetStringDataByIndex(int index)
		{	
			// Returned for any index outside 0 to 13, negatives included, so a bad index gives an
			// empty string and not an exception.
			string requestedVal = string.Empty;
			switch(index)
			{
				// Index i and index i + 7 are the same slot in the two languages: on DATA1, index
				// 2 gives リング[力] and index 9 gives Ring [ATK].
				case 0:return _TEXT_WEAPON_JP.ToString();
				case 1:return _TEXT_ARMOR_JP.ToString();
				case 2:return _TEXT_RING_E_ATK_JP.ToString();
				case 3:return _TEXT_RING_S_ATK_JP.ToString();
				case 4:return _TEXT_RING_DEF_JP.ToString();
				case 5:return _TEXT_RING2_E_ATK_JP.ToString();
				case 6:return _TEXT_RING2_DEF_JP.ToString();
				case 7:return _TEXT_WEAPON_US.ToString();
				case 8:return _TEXT_ARMOR_US.ToString();
				case 9:return _TEXT_RING_E_ATK_US.ToString();
				case 10:return _TEXT_RING_S_ATK_US.ToString();
				case 11:return _TEXT_RING_DEF_US.ToString();
				case 12:return _TEXT_RING2_E_ATK_US.ToString();
				case 13:return _TEXT_RING2_DEF_US.ToString();
			}
			return requestedVal;
		}
		
		public string GetStringData(string colID)
		{
			// Returned when colID matches no case, including null, since a switch on a null string
			// matches no case label.
			string requestedVal = string.Empty;
			// Column names are the field names without the leading underscore and are matched
			// exactly, so "text_weapon_jp" or "_TEXT_WEAPON_JP" gives an empty string.
			switch(colID)
			{
				case "TEXT_WEAPON_JP":return _TEXT_WEAPON_JP.ToString();
				case "TEXT_ARMOR_JP":return _TEXT_ARMOR_JP.ToString();
				case "TEXT_RING_E_ATK_JP":return _TEXT_RING_E_ATK_JP.ToString();
				case "TEXT_RING_S_ATK_JP":return _TEXT_RING_S_ATK_JP.ToString();
				case "TEXT_RING_DEF_JP":return _TEXT_RING_DEF_JP.ToString();
				case "TEXT_RING2_E_ATK_JP":return _TEXT_RING2_E_ATK_JP.ToString();
				case "TEXT_RING2_DEF_JP":return _TEXT_RING2_DEF_JP.ToString();
				case "TEXT_WEAPON_US":return _TEXT_WEAPON_US.ToString();
				case "TEXT_ARMOR_US":return _TEXT_ARMOR_US.ToString();
				case "TEXT_RING_E_ATK_US":return _TEXT_RING_E_ATK_US.ToString();
				case "TEXT_RING_S_ATK_US":return _TEXT_RING_S_ATK_US.ToString();
				case "TEXT_RING_DEF_US":return _TEXT_RING_DEF_US.ToString();
				case "TEXT_RING2_E_ATK_US":return _TEXT_RING2_E_ATK_US.ToString();
				case "TEXT_RING2_DEF_US":return _TEXT_RING2_DEF_US.ToString();
			}
			return requestedVal;
		}
		
		public override string ToString ()
		{
			// Builds one line of "{NAME : value} " pairs in field order. For DATA0 it starts
			// "{TEXT_WEAPON_JP : 木のぼう} {TEXT_ARMOR_JP : なし} " and ends in a trailing space.
			string s = string.Empty;
			s += "{TEXT_WEAPON_JP : " + _TEXT_WEAPON_JP.ToString() + "} ";
			s += "{TEXT_ARMOR_JP : " + _TEXT_ARMOR_JP.ToString() + "} ";
			s += "{TEXT_RING_E_ATK_JP : " + _TEXT_RING_E_ATK_JP.ToString() + "} ";
			s += "{TEXT_RING_S_ATK_JP : " + _TEXT_RING_S_ATK_JP.ToString() + "} ";
			s += "{TEXT_RING_DEF_JP : " + _TEXT_RING_DEF_JP.ToString() + "} ";
			s += "{TEXT_RING2_E_ATK_JP : " + _TEXT_RING2_E_ATK_JP.ToString() + "} ";
			s += "{TEXT_RING2_DEF_JP : " + _TEXT_RING2_DEF_JP.ToString() + "} ";
			s += "{TEXT_WEAPON_US : " + _TEXT_WEAPON_US.ToString() + "} ";
			s += "{TEXT_ARMOR_US : " + _TEXT_ARMOR_US.ToString() + "} ";
			s += "{TEXT_RING_E_ATK_US : " + _TEXT_RING_E_ATK_US.ToString() + "} ";
			s += "{TEXT_RING_S_ATK_US : " + _TEXT_RING_S_ATK_US.ToString() + "} ";
			s += "{TEXT_RING_DEF_US : " + _TEXT_RING_DEF_US.ToString() + "} ";
			s += "{TEXT_RING2_E_ATK_US : " + _TEXT_RING2_E_ATK_US.ToString() + "} ";
			s += "{TEXT_RING2_DEF_US : " + _TEXT_RING2_DEF_US.ToString() + "} ";
			return s;
		}
	}
	#endregion
}
