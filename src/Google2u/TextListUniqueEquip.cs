/*
 * Holds a fixed table of unique equipment names, one row per DATAn id, with weapon, armor, ring
 * and second-ring text in a JP and a US column each. The table's constructor builds all 35 rows
 * once, in DATA0..DATA34 order, and the single instance is reached through Instance. Lookups turn
 * a rowIds value, or its name parsed from a string, into an index into Rows, so a row's position
 * in Rows must equal its enum value. Within a row, columns are read by position 0..7 or by column
 * name through the IGoogle2uRow members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    [Serializable]
    public class TextListUniqueEquipRow : IGoogle2uRow
    {
        /// <summary>
        /// The first four fields are the JP texts and the last four the US texts; an empty string
        /// marks an item slot that the row does not fill.
        /// </summary>
        public string _TEXT_WEAPON_JP;
        public string _TEXT_ARMOR_JP;
        public string _TEXT_RING_JP;
        public string _TEXT_RING2_JP;
        public string _TEXT_WEAPON_US;
        public string _TEXT_ARMOR_US;
        public string _TEXT_RING_US;
        public string _TEXT_RING2_US;
        private static Dictionary<string,int> __mapping;
        
        /// <summary>
        /// Stores each column trimmed of surrounding whitespace; the id argument is not kept in the
        /// row. A null column value would throw at Trim, so absent items are passed as empty
        /// strings.
        /// </summary>
        public TextListUniqueEquipRow(string __ID,string __TEXT_WEAPON_JP,string __TEXT_ARMOR_JP,string __TEXT_RING_JP,string __TEXT_RING2_JP,string __TEXT_WEAPON_US,string __TEXT_ARMOR_US,string __TEXT_RING_US,string __TEXT_RING2_US)
        {
			this._TEXT_WEAPON_JP = __TEXT_WEAPON_JP.Trim();
			this._TEXT_ARMOR_JP = __TEXT_ARMOR_JP.Trim();
			this._TEXT_RING_JP = __TEXT_RING_JP.Trim();
			this._TEXT_RING2_JP = __TEXT_RING2_JP.Trim();
			this._TEXT_WEAPON_US = __TEXT_WEAPON_US.Trim();
			this._TEXT_ARMOR_US = __TEXT_ARMOR_US.Trim();
			this._TEXT_RING_US = __TEXT_RING_US.Trim();
			this._TEXT_RING2_US = __TEXT_RING2_US.Trim();
        }
        
		/// <summary>
		/// Matches the eight cases of GetStringDataByIndex, so indexes 0..7 each return a column.
		/// </summary>
		public int Length
		{
			get
			{
				return 8;
			}
		}
		
		public string this [ int i ]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}
		
		/// <summary>
		/// Positions follow field order, with JP columns at 0..3 and US at 4..7; for example, 5
		/// gives _TEXT_ARMOR_US. Any index outside 0..7 returns an empty string instead of
		/// throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string retval = string.Empty;
        	switch(index)
			{
			case 0:
				retval = _TEXT_WEAPON_JP.ToString();
				break;
			case 1:
				retval = _TEXT_ARMOR_JP.ToString();
				break;
			case 2:
				retval = _TEXT_RING_JP.ToString();
				break;
			case 3:
				retval = _TEXT_RING2_JP.ToString();
				break;
			case 4:
				retval = _TEXT_WEAPON_US.ToString();
				break;
			case 5:
				retval = _TEXT_ARMOR_US.ToString();
				break;
			case 6:
				retval = _TEXT_RING_US.ToString();
				break;
			case 7:
				retval = _TEXT_RING2_US.ToString();
				break;
			}
			return retval;			
		}
		
    	/// <summary>
    	/// Column names are the field names without the leading underscore and must match exactly,
    	/// case included; an unknown name returns an empty string, the same as a blank cell.
    	/// </summary>
    	public string GetStringData(string colID)
    	{
			string retval = string.Empty;
        	switch(colID)
			{
			case "TEXT_WEAPON_JP":
				retval = _TEXT_WEAPON_JP.ToString();
				break;
			case "TEXT_ARMOR_JP":
				retval = _TEXT_ARMOR_JP.ToString();
				break;
			case "TEXT_RING_JP":
				retval = _TEXT_RING_JP.ToString();
				break;
			case "TEXT_RING2_JP":
				retval = _TEXT_RING2_JP.ToString();
				break;
			case "TEXT_WEAPON_US":
				retval = _TEXT_WEAPON_US.ToString();
				break;
			case "TEXT_ARMOR_US":
				retval = _TEXT_ARMOR_US.ToString();
				break;
			case "TEXT_RING_US":
				retval = _TEXT_RING_US.ToString();
				break;
			case "TEXT_RING2_US":
				retval = _TEXT_RING2_US.ToString();
				break;
			}
			return retval;
		}
        
        /// <summary>
        /// Lists all eight columns as {NAME : value} pairs, each followed by a space, so a blank
        /// cell shows as {TEXT_RING_US : }.
        /// </summary>
        public override string ToString()
        {
			string retval = string.Empty;
			retval+="{TEXT_WEAPON_JP : "+_TEXT_WEAPON_JP.ToString()+"} ";
			retval+="{TEXT_ARMOR_JP : "+_TEXT_ARMOR_JP.ToString()+"} ";
			retval+="{TEXT_RING_JP : "+_TEXT_RING_JP.ToString()+"} ";
			retval+="{TEXT_RING2_JP : "+_TEXT_RING2_JP.ToString()+"} ";
			retval+="{TEXT_WEAPON_US : "+_TEXT_WEAPON_US.ToString()+"} ";
			retval+="{TEXT_ARMOR_US : "+_TEXT_ARMOR_US.ToString()+"} ";
			retval+="{TEXT_RING_US : "+_TEXT_RING_US.ToString()+"} ";
			retval+="{TEXT_RING2_US : "+_TEXT_RING2_US.ToString()+"} ";
			return retval;
			}
	}
	/// <summary>
	/// Singleton table: the constructor is private and the only instance comes from Instance.
	/// </summary>
	public sealed class TextListUniqueEquip : IGoogle2uDB
	{
        /// <summary>
        /// Row names in the same order as rowIds and Rows.
        /// </summary>
        public string[] rowNames = { "DATA0", "DATA1", "DATA2", "DATA3", "DATA4", "DATA5", "DATA6", "DATA7", "DATA8", "DATA9", "DATA10", "DATA11", "DATA12", "DATA13", "DATA14", "DATA15", "DATA16", "DATA17", "DATA18", "DATA19", "DATA20", "DATA21", "DATA22", "DATA23", "DATA24", "DATA25", "DATA26", "DATA27", "DATA28", "DATA29", "DATA30", "DATA31", "DATA32", "DATA33", "DATA34" };
		
        /// <summary>
        /// Index n holds row DATAn, because the constructor adds rows in that order.
        /// </summary>
        public List<TextListUniqueEquipRow> Rows = new List<TextListUniqueEquipRow>();
		
		/// <summary>
		/// Builds every row once, when the singleton is first created; reordering or inserting Add
		/// calls shifts the indexes and breaks the rowIds lookups.
		/// </summary>
		private TextListUniqueEquip()
		{
			// We populate the rows like this to avoid possible issues with long strings and the C# parser.
			Rows.Add( new TextListUniqueEquipRow("DATA0","ドラゴソスしイアー","大魔導師のローブ","魔法のリング","魔法のペンダント","Dragon slayer?","Lobes of the Archmage","Magic ring","Magic pendant") );
			Rows.Add( new TextListUniqueEquipRow("DATA1","ドラゴンスレイヤー","アーサーアーマー","竜の鐘","高価なペンダント","Dragon slayer","Arthur Armour","Bell of darkness","Expensive pendant") );
			Rows.Add( new TextListUniqueEquipRow("DATA2","クナイ","ガウェインアーマー","光騎士の指輪","大魔導師のハット","Kunai","Armor of Gawain","Rings of light knight","Hat Archmage") );
			Rows.Add( new TextListUniqueEquipRow("DATA3","真クナイ","ガラハドアーマー","ドラゴンシールド","女騎士の仮面","Kunai+","Armor of Galahad","Dragon Shield","Masked woman knight") );
			Rows.Add( new TextListUniqueEquipRow("DATA4","ソウルサイズ","パシバルアーマー","美しい鏡","王冠","Seoul size","Armor of Percival","Beautiful mirror","crown") );
			Rows.Add( new TextListUniqueEquipRow("DATA5","ノコギリ","獣の毛皮","囚人の鎖","獣の首輪","Saws","Fur of the beast","Prisoner of chain","Beast of collar") );
			Rows.Add( new TextListUniqueEquipRow("DATA6","大ナタ","ドラゴンアーマー","上級戦士の盾","女の子のリボン","Large Nata","Dragon Armor","Shield of senior warrior","Girls ribbon") );
			Rows.Add( new TextListUniqueEquipRow("DATA7","疾風ブレード","銀の胸当て","衛兵の盾","竜の一部","Gale blade","Silver breastplate","Shield guards","Part of the dragon") );
			Rows.Add( new TextListUniqueEquipRow("DATA8","加護の斧","盗賊アーマー","スパイクシールド","衛兵の兜","Ax basket","Armor of Thieves","Spike Shield","Helmet guards") );
			Rows.Add( new TextListUniqueEquipRow("DATA9","アバドンの斧","衛兵アーマー","さいきょうの盾","ドラゴンヘルメット","Ax of Abaddon","Armor guards","Shield of the strongest?","Dragon helmet") );
			Rows.Add( new TextListUniqueEquipRow("DATA10","キャムランの剣","戦士アーマー","さいきょうの盾改","村人の帽子","Sword Kyamuran","Armor warrior","Shield ?? of the strongest Kai","Villagers hat") );
			Rows.Add( new TextListUniqueEquipRow("DATA11","ガラディーンの剣","上級戦士アーマー","真さいきょうの盾","囚人の兜","Ken Gala Dean","Armor of senior warrior","Shield of true strongest?","Helmet of prisoners") );
			Rows.Add( new TextListUniqueEquipRow("DATA12","ガラハドの盾","村人の服","竜の輪","攻撃のペンダント","Shield of Galahad","Villagers of clothes","Wheel of the dragon","") );
			Rows.Add( new TextListUniqueEquipRow("DATA13","パシバルの矛","アサシンローブ","攻撃のリング","守備のペンダント","Spear of Percival","Assassin Robe","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA14","エクスカリバー","労働者の服","守備のリング","戦士の兜","Excalibur","Workers clothes","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA15","グローブ","良質皮のローブ","ブラックリスト","","Globe","Lobes of HQleather","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA16","鉄の拳","良質ヒスイローブ","","","Fist of iron","HQHisuirobu","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA17","炎の拳","良質アイスローブ","","","Fist of flame","HQice lobes","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA18","盗賊のブレード","良質ダークローブ","","","Thieves knife","HQdark robe","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA19","アサシンブレード","生あたたかな布","","","Assassin's blade","","","") );
			// From DATA20 on, only the two weapon columns are filled; the other six read back as
			// empty strings.
			Rows.Add( new TextListUniqueEquipRow("DATA20","ゴールデンブレード","","","","Golden blade","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA21","ペロペロソード","","","","candy","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA22","極ペロペロソード","","","","Super candy","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA23","骨","","","","bone","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA24","さいきょうの矛","","","","Spear of the strongest?","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA25","さいきょうの矛改","","","","Spear ?? of the strongest Kai","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA26","真さいきょうの矛","","","","Spear of true strongest","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA27","巨人の斧","","","","Ax giants","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA28","忘れられた剣","","","","Forgotten sword","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA29","アポロンアックス","","","","Apollon Axe","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA30","良質木のソード","","","","HQ wood of Sword","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA31","良質ヒスイソード","","","","HQ Hisuisodo","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA32","良質アイスソード","","","","HQ ice Sword","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA33","良質ダークソード","","","","HQ Dark Sword","","","") );
			Rows.Add( new TextListUniqueEquipRow("DATA34","おもいやり","","","","Heavy spear","","","") );
		}
		
		/// <summary>
		/// Reading Instance creates the table on first use through the nested holder class; later
		/// reads return the same object.
		/// </summary>
		public static TextListUniqueEquip Instance
        {
			get
            {
				return NestedTextListUniqueEquip.instance;
			}
		}
		
		/// <summary>
		/// The name must match a rowIds member exactly; for example, "DATA5" parses to 5 and
		/// returns Rows[5]. An unknown name throws ArgumentException, which is logged and gives
		/// null. Enum.Parse also accepts a number such as "40"; Rows[40] then throws
		/// ArgumentOutOfRangeException, which derives from ArgumentException, so it is logged the
		/// same way.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow retval = null;
			try
			{
				retval = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retval;
		}
		
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow retval = null;
			try
			{
				// The enum value is used directly as the Rows index, which relies on rowIds and
				// Rows sharing their order.
				retval = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			
			return retval;
		}
		
		/// <summary>
		/// Same lookup as GetGenRow(rowIds), but typed to the concrete row, so callers can read the
		/// fields without a cast.
		/// </summary>
		public TextListUniqueEquipRow GetRow(rowIds in_RowID)
		{
			TextListUniqueEquipRow retval = null;			
			try
			{
				retval = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			
			return retval;
		}
		
		/// <summary>
		/// String form of GetRow: it uses the same parsing and logging as GetGenRow(string) and
		/// returns null when the name is not found.
		/// </summary>
		public TextListUniqueEquipRow GetRow(string in_RowString)
		{
			TextListUniqueEquipRow retval = null;
			try
			{
				retval = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retval;
		}
		
		/// <summary>
		/// Holder for the lazily built instance. The empty static constructor keeps the runtime
		/// from running the field initializer before the class is first used, so the table is built
		/// on the first read of Instance.
		/// </summary>
		private class NestedTextListUniqueEquip
        {
			static NestedTextListUniqueEquip ()
            {
            }
			internal static readonly TextListUniqueEquip instance = new TextListUniqueEquip();
		}

	    /// <summary>
	    /// Member order is the Rows order: DATAn has the value n.
	    /// </summary>
	    public enum rowIds
	    {
	        DATA0, DATA1, DATA2, DATA3, DATA4, DATA5, DATA6, DATA7, DATA8, DATA9, DATA10, DATA11, DATA12, DATA13, DATA14, DATA15, DATA16, DATA17, DATA18, DATA19, DATA20, DATA21, DATA22, DATA23, DATA24, DATA25, DATA26, DATA27, DATA28, DATA29, DATA30, DATA31, DATA32, DATA33, DATA34
	    }
    }
}
