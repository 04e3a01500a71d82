/*
 * Holds one row of an NPC data table, turning the text cells of a spreadsheet row into typed
 * fields and handing them back as strings. The constructor takes every cell as a string and parses
 * each in turn; a cell that fails to parse is logged and its field keeps its default. After that,
 * the values are read back by column position through the indexer or GetStringDataByIndex, by
 * column name through GetStringData, or all together through ToString. All three readers use the
 * same 34 columns in the same order: four leading columns, then three blocks of ten with the same
 * layout, numbered 1 to 3.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Google2u Row: NpcDataRow
/// </summary>
[Serializable]
public class NpcDataRow : IGoogle2uRow
{
	/// <summary>
	/// Public fields on a [Serializable] class, so Unity can serialize and show them. Each one
	/// starts at 0 or false and keeps that value when its cell fails to parse in the constructor.
	/// </summary>
	public int _NPC_ID;
	public int _NPC_RATE;
	public int _MODEL_ID;
	public int _UNLOCK_NPC_ID;
	/// <summary>
	/// First of three blocks that repeat the same ten columns: three rates, a reward type, three
	/// values, a personality type and value, and an end flag.
	/// </summary>
	public int _GREAT_SUCCESS_RATE1;
	public int _SUCCESS_RATE1;
	public int _FAILED_RATE1;
	public int _REWARD_TYPE1;
	public int _GREAT_SUCCESS_VALUE1;
	public int _SUCCESS_VALUE1;
	public int _FAILED_VALUE1;
	public int _PERSONALITY_TYPE1;
	public int _PERSONALITY_VALUE1;
	/// <summary>
	/// Only this column and its block 2 and 3 counterparts are booleans, so they go through
	/// bool.TryParse instead of the integer path.
	/// </summary>
	public bool _END_FLAG1;
	/// <summary>
	/// Second block, in the same order as block 1. It sits at positions 14 to 23 in
	/// GetStringDataByIndex.
	/// </summary>
	public int _GREAT_SUCCESS_RATE2;
	public int _SUCCESS_RATE2;
	public int _FAILED_RATE2;
	public int _REWARD_TYPE2;
	public int _GREAT_SUCCESS_VALUE2;
	public int _SUCCESS_VALUE2;
	public int _FAILED_VALUE2;
	public int _PERSONALITY_TYPE2;
	public int _PERSONALITY_VALUE2;
	public bool _END_FLAG2;
	/// <summary>
	/// Third block, in the same order as block 1. It sits at positions 24 to 33 in
	/// GetStringDataByIndex.
	/// </summary>
	public int _GREAT_SUCCESS_RATE3;
	public int _SUCCESS_RATE3;
	public int _FAILED_RATE3;
	public int _REWARD_TYPE3;
	public int _GREAT_SUCCESS_VALUE3;
	public int _SUCCESS_VALUE3;
	public int _FAILED_VALUE3;
	public int _PERSONALITY_TYPE3;
	public int _PERSONALITY_VALUE3;
	public bool _END_FLAG3;

	static Dictionary<string, int> colIDIndex=null;
	/// <summary>
	/// Parameters come in the same order as the fields. Each cell is parsed on its own, so one bad
	/// cell does not stop the rest of the row from loading, and the constructor never throws on bad
	/// text.
	/// </summary>
	public NpcDataRow(
			string __ID ,
			string __NPC_ID ,
			string __NPC_RATE ,
			string __MODEL_ID ,
			string __UNLOCK_NPC_ID ,
			string __GREAT_SUCCESS_RATE1 ,
			string __SUCCESS_RATE1 ,
			string __FAILED_RATE1 ,
			string __REWARD_TYPE1 ,
			string __GREAT_SUCCESS_VALUE1 ,
			string __SUCCESS_VALUE1 ,
			string __FAILED_VALUE1 ,
			string __PERSONALITY_TYPE1 ,
			string __PERSONALITY_VALUE1 ,
			string __END_FLAG1 ,
			string __GREAT_SUCCESS_RATE2 ,
			string __SUCCESS_RATE2 ,
			string __FAILED_RATE2 ,
			string __REWARD_TYPE2 ,
			string __GREAT_SUCCESS_VALUE2 ,
			string __SUCCESS_VALUE2 ,
			string __FAILED_VALUE2 ,
			string __PERSONALITY_TYPE2 ,
			string __PERSONALITY_VALUE2 ,
			string __END_FLAG2 ,
			string __GREAT_SUCCESS_RATE3 ,
			string __SUCCESS_RATE3 ,
			string __FAILED_RATE3 ,
			string __REWARD_TYPE3 ,
			string __GREAT_SUCCESS_VALUE3 ,
			string __SUCCESS_VALUE3 ,
			string __FAILED_VALUE3 ,
			string __PERSONALITY_TYPE3 ,
			string __PERSONALITY_VALUE3 ,
			string __END_FLAG3 
	)
	{
		// The same parse-or-log pattern repeats for every integer column below. Only the field
		// name and the message change.
		int _NPC_ID_conv;
		// NumberStyles.Any with the invariant culture accepts surrounding whitespace, a leading or
		// trailing sign, parentheses, thousands separators, a decimal point and an exponent. For
		// example, " 1,000 " gives 1000, "(5)" gives -5, and "12.0" gives 12. "12.5" fails,
		// because the fraction is not zero.
		if(int.TryParse(__NPC_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out _NPC_ID_conv))
		{
			this._NPC_ID = _NPC_ID_conv;
		}
		else
		{
			// On failure the field is not assigned and keeps 0, and a message is written to the
			// Unity console. This covers null, empty text, non-numeric text, and values outside
			// the int range such as "3000000000".
			Debug.LogError("Failed To Convert _NPC_ID string: "+__NPC_ID+" to int");
		}
		int _NPC_RATE_conv;
		if(int.TryParse(__NPC_RATE, NumberStyles.Any, CultureInfo.InvariantCulture, out _NPC_RATE_conv))
		{
			this._NPC_RATE = _NPC_RATE_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _NPC_RATE string: "+__NPC_RATE+" to int");
		}
		int _MODEL_ID_conv;
		if(int.TryParse(__MODEL_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out _MODEL_ID_conv))
		{
			this._MODEL_ID = _MODEL_ID_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _MODEL_ID string: "+__MODEL_ID+" to int");
		}
		int _UNLOCK_NPC_ID_conv;
		if(int.TryParse(__UNLOCK_NPC_ID, NumberStyles.Any, CultureInfo.InvariantCulture, out _UNLOCK_NPC_ID_conv))
		{
			this._UNLOCK_NPC_ID = _UNLOCK_NPC_ID_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _UNLOCK_NPC_ID string: "+__UNLOCK_NPC_ID+" to int");
		}
		int _GREAT_SUCCESS_RATE1_conv;
		if(int.TryParse(__GREAT_SUCCESS_RATE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_RATE1_conv))
		{
			this._GREAT_SUCCESS_RATE1 = _GREAT_SUCCESS_RATE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_RATE1 string: "+__GREAT_SUCCESS_RATE1+" to int");
		}
		int _SUCCESS_RATE1_conv;
		if(int.TryParse(__SUCCESS_RATE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_RATE1_conv))
		{
			this._SUCCESS_RATE1 = _SUCCESS_RATE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_RATE1 string: "+__SUCCESS_RATE1+" to int");
		}
		int _FAILED_RATE1_conv;
		if(int.TryParse(__FAILED_RATE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_RATE1_conv))
		{
			this._FAILED_RATE1 = _FAILED_RATE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_RATE1 string: "+__FAILED_RATE1+" to int");
		}
		int _REWARD_TYPE1_conv;
		if(int.TryParse(__REWARD_TYPE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _REWARD_TYPE1_conv))
		{
			this._REWARD_TYPE1 = _REWARD_TYPE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _REWARD_TYPE1 string: "+__REWARD_TYPE1+" to int");
		}
		int _GREAT_SUCCESS_VALUE1_conv;
		if(int.TryParse(__GREAT_SUCCESS_VALUE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_VALUE1_conv))
		{
			this._GREAT_SUCCESS_VALUE1 = _GREAT_SUCCESS_VALUE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_VALUE1 string: "+__GREAT_SUCCESS_VALUE1+" to int");
		}
		int _SUCCESS_VALUE1_conv;
		if(int.TryParse(__SUCCESS_VALUE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_VALUE1_conv))
		{
			this._SUCCESS_VALUE1 = _SUCCESS_VALUE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_VALUE1 string: "+__SUCCESS_VALUE1+" to int");
		}
		int _FAILED_VALUE1_conv;
		if(int.TryParse(__FAILED_VALUE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_VALUE1_conv))
		{
			this._FAILED_VALUE1 = _FAILED_VALUE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_VALUE1 string: "+__FAILED_VALUE1+" to int");
		}
		int _PERSONALITY_TYPE1_conv;
		if(int.TryParse(__PERSONALITY_TYPE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_TYPE1_conv))
		{
			this._PERSONALITY_TYPE1 = _PERSONALITY_TYPE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_TYPE1 string: "+__PERSONALITY_TYPE1+" to int");
		}
		int _PERSONALITY_VALUE1_conv;
		if(int.TryParse(__PERSONALITY_VALUE1, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_VALUE1_conv))
		{
			this._PERSONALITY_VALUE1 = _PERSONALITY_VALUE1_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_VALUE1 string: "+__PERSONALITY_VALUE1+" to int");
		}
		// Boolean columns use the same pattern, but with bool.TryParse. It takes no style or
		// culture.
		bool _END_FLAG1_conv;
		// bool.TryParse accepts "true" or "false" in any letter case, with whitespace around them.
		// "1", "0", "yes" and empty text fail.
		if(bool.TryParse(__END_FLAG1, out _END_FLAG1_conv))
		{
			this._END_FLAG1 = _END_FLAG1_conv;
		}
		else
		{
			// A failed end flag stays false. A sheet cell that is blank or written as 1 therefore
			// reads as false, with only a logged error to show it.
			Debug.LogError("Failed To Convert _END_FLAG1 string: "+__END_FLAG1+" to bool");
		}
		// Block 2 is parsed in the same order and with the same rules as block 1.
		int _GREAT_SUCCESS_RATE2_conv;
		if(int.TryParse(__GREAT_SUCCESS_RATE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_RATE2_conv))
		{
			this._GREAT_SUCCESS_RATE2 = _GREAT_SUCCESS_RATE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_RATE2 string: "+__GREAT_SUCCESS_RATE2+" to int");
		}
		int _SUCCESS_RATE2_conv;
		if(int.TryParse(__SUCCESS_RATE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_RATE2_conv))
		{
			this._SUCCESS_RATE2 = _SUCCESS_RATE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_RATE2 string: "+__SUCCESS_RATE2+" to int");
		}
		int _FAILED_RATE2_conv;
		if(int.TryParse(__FAILED_RATE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_RATE2_conv))
		{
			this._FAILED_RATE2 = _FAILED_RATE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_RATE2 string: "+__FAILED_RATE2+" to int");
		}
		int _REWARD_TYPE2_conv;
		if(int.TryParse(__REWARD_TYPE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _REWARD_TYPE2_conv))
		{
			this._REWARD_TYPE2 = _REWARD_TYPE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _REWARD_TYPE2 string: "+__REWARD_TYPE2+" to int");
		}
		int _GREAT_SUCCESS_VALUE2_conv;
		if(int.TryParse(__GREAT_SUCCESS_VALUE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_VALUE2_conv))
		{
			this._GREAT_SUCCESS_VALUE2 = _GREAT_SUCCESS_VALUE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_VALUE2 string: "+__GREAT_SUCCESS_VALUE2+" to int");
		}
		int _SUCCESS_VALUE2_conv;
		if(int.TryParse(__SUCCESS_VALUE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_VALUE2_conv))
		{
			this._SUCCESS_VALUE2 = _SUCCESS_VALUE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_VALUE2 string: "+__SUCCESS_VALUE2+" to int");
		}
		int _FAILED_VALUE2_conv;
		if(int.TryParse(__FAILED_VALUE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_VALUE2_conv))
		{
			this._FAILED_VALUE2 = _FAILED_VALUE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_VALUE2 string: "+__FAILED_VALUE2+" to int");
		}
		int _PERSONALITY_TYPE2_conv;
		if(int.TryParse(__PERSONALITY_TYPE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_TYPE2_conv))
		{
			this._PERSONALITY_TYPE2 = _PERSONALITY_TYPE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_TYPE2 string: "+__PERSONALITY_TYPE2+" to int");
		}
		int _PERSONALITY_VALUE2_conv;
		if(int.TryParse(__PERSONALITY_VALUE2, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_VALUE2_conv))
		{
			this._PERSONALITY_VALUE2 = _PERSONALITY_VALUE2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_VALUE2 string: "+__PERSONALITY_VALUE2+" to int");
		}
		bool _END_FLAG2_conv;
		if(bool.TryParse(__END_FLAG2, out _END_FLAG2_conv))
		{
			this._END_FLAG2 = _END_FLAG2_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _END_FLAG2 string: "+__END_FLAG2+" to bool");
		}
		// Block 3 is parsed in the same order and with the same rules as block 1.
		int _GREAT_SUCCESS_RATE3_conv;
		if(int.TryParse(__GREAT_SUCCESS_RATE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_RATE3_conv))
		{
			this._GREAT_SUCCESS_RATE3 = _GREAT_SUCCESS_RATE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_RATE3 string: "+__GREAT_SUCCESS_RATE3+" to int");
		}
		int _SUCCESS_RATE3_conv;
		if(int.TryParse(__SUCCESS_RATE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_RATE3_conv))
		{
			this._SUCCESS_RATE3 = _SUCCESS_RATE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_RATE3 string: "+__SUCCESS_RATE3+" to int");
		}
		int _FAILED_RATE3_conv;
		if(int.TryParse(__FAILED_RATE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_RATE3_conv))
		{
			this._FAILED_RATE3 = _FAILED_RATE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_RATE3 string: "+__FAILED_RATE3+" to int");
		}
		int _REWARD_TYPE3_conv;
		if(int.TryParse(__REWARD_TYPE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _REWARD_TYPE3_conv))
		{
			this._REWARD_TYPE3 = _REWARD_TYPE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _REWARD_TYPE3 string: "+__REWARD_TYPE3+" to int");
		}
		int _GREAT_SUCCESS_VALUE3_conv;
		if(int.TryParse(__GREAT_SUCCESS_VALUE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _GREAT_SUCCESS_VALUE3_conv))
		{
			this._GREAT_SUCCESS_VALUE3 = _GREAT_SUCCESS_VALUE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _GREAT_SUCCESS_VALUE3 string: "+__GREAT_SUCCESS_VALUE3+" to int");
		}
		int _SUCCESS_VALUE3_conv;
		if(int.TryParse(__SUCCESS_VALUE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _SUCCESS_VALUE3_conv))
		{
			this._SUCCESS_VALUE3 = _SUCCESS_VALUE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _SUCCESS_VALUE3 string: "+__SUCCESS_VALUE3+" to int");
		}
		int _FAILED_VALUE3_conv;
		if(int.TryParse(__FAILED_VALUE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _FAILED_VALUE3_conv))
		{
			this._FAILED_VALUE3 = _FAILED_VALUE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _FAILED_VALUE3 string: "+__FAILED_VALUE3+" to int");
		}
		int _PERSONALITY_TYPE3_conv;
		if(int.TryParse(__PERSONALITY_TYPE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_TYPE3_conv))
		{
			this._PERSONALITY_TYPE3 = _PERSONALITY_TYPE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_TYPE3 string: "+__PERSONALITY_TYPE3+" to int");
		}
		int _PERSONALITY_VALUE3_conv;
		if(int.TryParse(__PERSONALITY_VALUE3, NumberStyles.Any, CultureInfo.InvariantCulture, out _PERSONALITY_VALUE3_conv))
		{
			this._PERSONALITY_VALUE3 = _PERSONALITY_VALUE3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _PERSONALITY_VALUE3 string: "+__PERSONALITY_VALUE3+" to int");
		}
		bool _END_FLAG3_conv;
		if(bool.TryParse(__END_FLAG3, out _END_FLAG3_conv))
		{
			this._END_FLAG3 = _END_FLAG3_conv;
		}
		else
		{
			Debug.LogError("Failed To Convert _END_FLAG3 string: "+__END_FLAG3+" to bool");
		}
	}

	/// <summary>
	/// Fixed column count, matching positions 0 to 33 in GetStringDataByIndex. It must be changed
	/// together with the switch there if a column is added or removed.
	/// </summary>
	public int Length
	{
		get
			{
				// 4 leading columns plus 3 blocks of 10 gives 34.
				return 34;
			}
	}

	/// <summary>
	/// Read-only positional access that forwards to GetStringDataByIndex. It returns empty text
	/// instead of throwing for an out-of-range index.
	/// </summary>
	public string this[int i]
	{
		get
		{
			return GetStringDataByIndex(i);
		}
	}

	/// <summary>
	/// Maps a column position to the string form of its field. Block k (1 to 3) starts at 4 + 10 ×
	/// (k − 1), and the column's offset within the block is added to that. For example,
	/// SUCCESS_VALUE2 is block 2, offset 5, so it is at 14 + 5 = 19.
	/// </summary>
	public string GetStringDataByIndex(int index)
	{
		// The starting value stays as the result for any index not listed, including negatives and
		// 34 or more.
		string toReturn = string.Empty;
		switch(index)
		{
				// Integers use ToString() with no argument, which formats with the current
				// culture, not the invariant culture the constructor parses with.
				case 0: {toReturn = _NPC_ID.ToString();} break;
				case 1: {toReturn = _NPC_RATE.ToString();} break;
				case 2: {toReturn = _MODEL_ID.ToString();} break;
				case 3: {toReturn = _UNLOCK_NPC_ID.ToString();} break;
				case 4: {toReturn = _GREAT_SUCCESS_RATE1.ToString();} break;
				case 5: {toReturn = _SUCCESS_RATE1.ToString();} break;
				case 6: {toReturn = _FAILED_RATE1.ToString();} break;
				case 7: {toReturn = _REWARD_TYPE1.ToString();} break;
				case 8: {toReturn = _GREAT_SUCCESS_VALUE1.ToString();} break;
				case 9: {toReturn = _SUCCESS_VALUE1.ToString();} break;
				case 10: {toReturn = _FAILED_VALUE1.ToString();} break;
				case 11: {toReturn = _PERSONALITY_TYPE1.ToString();} break;
				case 12: {toReturn = _PERSONALITY_VALUE1.ToString();} break;
				// Booleans come back as "True" or "False", which bool.TryParse in the constructor
				// accepts again.
				case 13: {toReturn = _END_FLAG1.ToString();} break;
				case 14: {toReturn = _GREAT_SUCCESS_RATE2.ToString();} break;
				case 15: {toReturn = _SUCCESS_RATE2.ToString();} break;
				case 16: {toReturn = _FAILED_RATE2.ToString();} break;
				case 17: {toReturn = _REWARD_TYPE2.ToString();} break;
				case 18: {toReturn = _GREAT_SUCCESS_VALUE2.ToString();} break;
				case 19: {toReturn = _SUCCESS_VALUE2.ToString();} break;
				case 20: {toReturn = _FAILED_VALUE2.ToString();} break;
				case 21: {toReturn = _PERSONALITY_TYPE2.ToString();} break;
				case 22: {toReturn = _PERSONALITY_VALUE2.ToString();} break;
				// Block 2 end flag, last of positions 14 to 23.
				case 23: {toReturn = _END_FLAG2.ToString();} break;
				case 24: {toReturn = _GREAT_SUCCESS_RATE3.ToString();} break;
				case 25: {toReturn = _SUCCESS_RATE3.ToString();} break;
				case 26: {toReturn = _FAILED_RATE3.ToString();} break;
				case 27: {toReturn = _REWARD_TYPE3.ToString();} break;
				case 28: {toReturn = _GREAT_SUCCESS_VALUE3.ToString();} break;
				case 29: {toReturn = _SUCCESS_VALUE3.ToString();} break;
				case 30: {toReturn = _FAILED_VALUE3.ToString();} break;
				case 31: {toReturn = _PERSONALITY_TYPE3.ToString();} break;
				case 32: {toReturn = _PERSONALITY_VALUE3.ToString();} break;
				// Block 3 end flag, the last position, 33, which is Length − 1.
				case 33: {toReturn = _END_FLAG3.ToString();} break;
			
		}
		// Callers cannot tell an unknown index from a real value by an exception; they get empty
		// text, so they have to compare against Length.
		return toReturn;
	}

	/// <summary>
	/// Name-based counterpart to GetStringDataByIndex. It uses the column names without the field
	/// prefix underscore, and returns the same text for the same column.
	/// </summary>
	public string GetStringData(string colID)
	{
		string toReturn = string.Empty;
		// A switch on a string compares by exact, case-sensitive match. "npc_id" or "NPC_ID "
		// (with a trailing space) does not match and falls through to empty text.
		switch(colID)
		{
				// The names here are the same as the labels ToString writes. A column added in one
				// place needs the matching case in the others.
				case "NPC_ID": {toReturn = _NPC_ID.ToString();} break;
				case "NPC_RATE": {toReturn = _NPC_RATE.ToString();} break;
				case "MODEL_ID": {toReturn = _MODEL_ID.ToString();} break;
				case "UNLOCK_NPC_ID": {toReturn = _UNLOCK_NPC_ID.ToString();} break;
				case "GREAT_SUCCESS_RATE1": {toReturn = _GREAT_SUCCESS_RATE1.ToString();} break;
				case "SUCCESS_RATE1": {toReturn = _SUCCESS_RATE1.ToString();} break;
				case "FAILED_RATE1": {toReturn = _FAILED_RATE1.ToString();} break;
				case "REWARD_TYPE1": {toReturn = _REWARD_TYPE1.ToString();} break;
				case "GREAT_SUCCESS_VALUE1": {toReturn = _GREAT_SUCCESS_VALUE1.ToString();} break;
				case "SUCCESS_VALUE1": {toReturn = _SUCCESS_VALUE1.ToString();} break;
				case "FAILED_VALUE1": {toReturn = _FAILED_VALUE1.ToString();} break;
				case "PERSONALITY_TYPE1": {toReturn = _PERSONALITY_TYPE1.ToString();} break;
				case "PERSONALITY_VALUE1": {toReturn = _PERSONALITY_VALUE1.ToString();} break;
				case "END_FLAG1": {toReturn = _END_FLAG1.ToString();} break;
				case "GREAT_SUCCESS_RATE2": {toReturn = _GREAT_SUCCESS_RATE2.ToString();} break;
				case "SUCCESS_RATE2": {toReturn = _SUCCESS_RATE2.ToString();} break;
				case "FAILED_RATE2": {toReturn = _FAILED_RATE2.ToString();} break;
				case "REWARD_TYPE2": {toReturn = _REWARD_TYPE2.ToString();} break;
				case "GREAT_SUCCESS_VALUE2": {toReturn = _GREAT_SUCCESS_VALUE2.ToString();} break;
				case "SUCCESS_VALUE2": {toReturn = _SUCCESS_VALUE2.ToString();} break;
				case "FAILED_VALUE2": {toReturn = _FAILED_VALUE2.ToString();} break;
				case "PERSONALITY_TYPE2": {toReturn = _PERSONALITY_TYPE2.ToString();} break;
				case "PERSONALITY_VALUE2": {toReturn = _PERSONALITY_VALUE2.ToString();} break;
				case "END_FLAG2": {toReturn = _END_FLAG2.ToString();} break;
				case "GREAT_SUCCESS_RATE3": {toReturn = _GREAT_SUCCESS_RATE3.ToString();} break;
				case "SUCCESS_RATE3": {toReturn = _SUCCESS_RATE3.ToString();} break;
				case "FAILED_RATE3": {toReturn = _FAILED_RATE3.ToString();} break;
				case "REWARD_TYPE3": {toReturn = _REWARD_TYPE3.ToString();} break;
				case "GREAT_SUCCESS_VALUE3": {toReturn = _GREAT_SUCCESS_VALUE3.ToString();} break;
				case "SUCCESS_VALUE3": {toReturn = _SUCCESS_VALUE3.ToString();} break;
				case "FAILED_VALUE3": {toReturn = _FAILED_VALUE3.ToString();} break;
				case "PERSONALITY_TYPE3": {toReturn = _PERSONALITY_TYPE3.ToString();} break;
				case "PERSONALITY_VALUE3": {toReturn = _PERSONALITY_VALUE3.ToString();} break;
				case "END_FLAG3": {toReturn = _END_FLAG3.ToString();} break;
			
		}
		// Unknown names, and null, reach no case and return empty text.
		return toReturn;
	}

	/// <summary>
	/// Builds a one-line dump of all 34 columns in index order, for logging.
	/// </summary>
	public override string ToString()
	{
		// Built by repeated concatenation over a fixed 34 columns, so the output length is bounded
		// by the field values alone.
		string toReturn = string.Empty;
				// Each entry has the form "{NAME : value} ". A row with NPC_ID 5 and NPC_RATE 10
				// starts with "{NPC_ID : 5} {NPC_RATE : 10} ".
				toReturn+= "{NPC_ID : "+_NPC_ID.ToString()+"} ";
				toReturn+= "{NPC_RATE : "+_NPC_RATE.ToString()+"} ";
				toReturn+= "{MODEL_ID : "+_MODEL_ID.ToString()+"} ";
				toReturn+= "{UNLOCK_NPC_ID : "+_UNLOCK_NPC_ID.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_RATE1 : "+_GREAT_SUCCESS_RATE1.ToString()+"} ";
				toReturn+= "{SUCCESS_RATE1 : "+_SUCCESS_RATE1.ToString()+"} ";
				toReturn+= "{FAILED_RATE1 : "+_FAILED_RATE1.ToString()+"} ";
				toReturn+= "{REWARD_TYPE1 : "+_REWARD_TYPE1.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_VALUE1 : "+_GREAT_SUCCESS_VALUE1.ToString()+"} ";
				toReturn+= "{SUCCESS_VALUE1 : "+_SUCCESS_VALUE1.ToString()+"} ";
				toReturn+= "{FAILED_VALUE1 : "+_FAILED_VALUE1.ToString()+"} ";
				toReturn+= "{PERSONALITY_TYPE1 : "+_PERSONALITY_TYPE1.ToString()+"} ";
				toReturn+= "{PERSONALITY_VALUE1 : "+_PERSONALITY_VALUE1.ToString()+"} ";
				// End flags print as True or False inside the braces.
				toReturn+= "{END_FLAG1 : "+_END_FLAG1.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_RATE2 : "+_GREAT_SUCCESS_RATE2.ToString()+"} ";
				toReturn+= "{SUCCESS_RATE2 : "+_SUCCESS_RATE2.ToString()+"} ";
				toReturn+= "{FAILED_RATE2 : "+_FAILED_RATE2.ToString()+"} ";
				toReturn+= "{REWARD_TYPE2 : "+_REWARD_TYPE2.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_VALUE2 : "+_GREAT_SUCCESS_VALUE2.ToString()+"} ";
				toReturn+= "{SUCCESS_VALUE2 : "+_SUCCESS_VALUE2.ToString()+"} ";
				toReturn+= "{FAILED_VALUE2 : "+_FAILED_VALUE2.ToString()+"} ";
				toReturn+= "{PERSONALITY_TYPE2 : "+_PERSONALITY_TYPE2.ToString()+"} ";
				toReturn+= "{PERSONALITY_VALUE2 : "+_PERSONALITY_VALUE2.ToString()+"} ";
				toReturn+= "{END_FLAG2 : "+_END_FLAG2.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_RATE3 : "+_GREAT_SUCCESS_RATE3.ToString()+"} ";
				toReturn+= "{SUCCESS_RATE3 : "+_SUCCESS_RATE3.ToString()+"} ";
				toReturn+= "{FAILED_RATE3 : "+_FAILED_RATE3.ToString()+"} ";
				toReturn+= "{REWARD_TYPE3 : "+_REWARD_TYPE3.ToString()+"} ";
				toReturn+= "{GREAT_SUCCESS_VALUE3 : "+_GREAT_SUCCESS_VALUE3.ToString()+"} ";
				toReturn+= "{SUCCESS_VALUE3 : "+_SUCCESS_VALUE3.ToString()+"} ";
				toReturn+= "{FAILED_VALUE3 : "+_FAILED_VALUE3.ToString()+"} ";
				toReturn+= "{PERSONALITY_TYPE3 : "+_PERSONALITY_TYPE3.ToString()+"} ";
				toReturn+= "{PERSONALITY_VALUE3 : "+_PERSONALITY_VALUE3.ToString()+"} ";
				// Every entry, this last one included, ends with a space, so the result always has
				// a trailing space.
				toReturn+= "{END_FLAG3 : "+_END_FLAG3.ToString()+"} ";
		// The result is never empty, because the labels are written even when every field is still
		// at its default.
		return toReturn;
	}

}
}
