/*
 * Holds a fixed in-memory table of 46 mission messages and serves them by row id. A single
 * instance is built lazily by a nested holder class and exposed through Instance. The private
 * constructor fills Rows in order DATA0 to DATA45, so each row's list position equals the numeric
 * value of the matching rowIds member. Lookups turn either an enum value or its name string into
 * that integer and index Rows directly. GetGenRow returns the row through the IGoogle2uRow
 * interface, and GetRow returns the concrete TextListMissionRow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	public sealed class TextListMission : IGoogle2uDB
	{
        /// <summary>
        /// Names appear in the same order as the rowIds members and the rows added in the
        /// constructor, so position N in each refers to the same entry.
        /// </summary>
        public string[] rowNames = { "DATA0", "DATA1", "DATA2", "DATA3", "DATA4", "DATA5", "DATA6", "DATA7", "DATA8", "DATA9", "DATA10", "DATA11", "DATA12", "DATA13", "DATA14", "DATA15", "DATA16", "DATA17", "DATA18", "DATA19", "DATA20", "DATA21", "DATA22", "DATA23", "DATA24", "DATA25", "DATA26", "DATA27", "DATA28", "DATA29", "DATA30", "DATA31", "DATA32", "DATA33", "DATA34", "DATA35", "DATA36", "DATA37", "DATA38", "DATA39", "DATA40", "DATA41", "DATA42", "DATA43", "DATA44", "DATA45" };
		
        /// <summary>
        /// Lookups index this list by the integer value of rowIds, so adding, removing or
        /// reordering rows must be matched by the same change to the enum and rowNames.
        /// </summary>
        public List<TextListMissionRow> Rows = new List<TextListMissionRow>();
		
		/// <summary>
		/// Private so the nested holder is the only place an instance is created, which keeps a
		/// single shared table.
		/// </summary>
		private TextListMission()
		{
			// We populate the rows like this to avoid possible issues with long strings and the C# parser.
			Rows.Add( new TextListMissionRow("DATA0","「急募！広告動画を見るバイト」","副業仲介者より:","報酬:<color=yellow>15GOLD</color>","watch video","From sideline intermediary:","Compensation: <color=yellow> 15GOLD </color>") );
			// Each row passes its id string, then three Japanese texts (title, sender, reward),
			// then the three matching English texts. Reward strings for GOLD carry Unity rich-text
			// color tags; EXP and retry rewards are plain text.
			Rows.Add( new TextListMissionRow("DATA1","「急募！広告動画を見るバイト」","副業仲介者より:","報酬:10000EXP","watch video","From sideline intermediary:","Compensation: 10000EXP") );
			Rows.Add( new TextListMissionRow("DATA2","「急募！広告動画を見るバイト」","副業仲介者より:","報酬:15000EXP","watch video","From sideline intermediary:","Compensation: 15000EXP") );
			Rows.Add( new TextListMissionRow("DATA3","「急募！広告動画を見るバイト」","副業仲介者より:","報酬:20000EXP","watch video","From sideline intermediary:","Compensation: 20000EXP") );
			Rows.Add( new TextListMissionRow("DATA4","「ランキング１位おめでとう！」","冒険協会より:","報酬:<color=yellow>30GOLD</color>","Ranked # 1 Congratulations!","Than adventure Association:","Compensation: <color=yellow> 30GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA5","「１位をシェアしよう！」","冒険協会より:","報酬:<color=yellow>10GOLD</color>","Ranked # 1 trying to share the!","Than adventure Association:","Compensation: <color=yellow> 10GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA6","「レビューをお願いします！」","冒険協会より:","報酬:<color=yellow>20GOLD</color>","Please give me a review!","Than adventure Association:","Compensation: <color=yellow> 20GOLD </color>") );
			// DATA7 repeats DATA6's text exactly; duplicates are harmless because rows are found
			// by position, not by content.
			Rows.Add( new TextListMissionRow("DATA7","「レビューをお願いします！」","冒険協会より:","報酬:<color=yellow>20GOLD</color>","Please give me a review!","Than adventure Association:","Compensation: <color=yellow> 20GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA8","「本日も来てくれてありがとう！」","冒険協会より:","報酬:<color=yellow>5GOLD</color>","Thank you for coming today too!","Than adventure Association:","Compensation: <color=yellow> 5GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA9","「ハイスコア更新おめでとう！」","冒険協会より:","報酬:100EXP","High score update Congratulations!","Than adventure Association:","Compensation: 100EXP") );
			Rows.Add( new TextListMissionRow("DATA10","「上位到達おめでとう！」","冒険協会より:","報酬:300EXP","\"Upper reaches Congratulations!\"","Than adventure Association:","Compensation: 300EXP") );
			Rows.Add( new TextListMissionRow("DATA11","「さらにチャレンジだ」","冒険協会より:","報酬:1リトライ回数","\"It's further challenge\"","Than adventure Association:","Reward: 1 retry count") );
			Rows.Add( new TextListMissionRow("DATA12","「広告動画を見る」","副業仲介者より:","報酬:3リトライ回数","\"I see the advertisement moving image.\"","From sideline intermediary:","Reward: 3 retries") );
			Rows.Add( new TextListMissionRow("DATA13","「頑張ってください」","あなたのファンより:","報酬:1000EXP","\"Please do your best\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA14","「応援しています！」","あなたのファンより:","報酬:1000EXP","\"I support you!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA15","「さらなるご活躍を！」","あなたのファンより:","報酬:1000EXP","\"The further your success!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA16","「ショップも活用してくれよ！」","旅商人より:","報酬:2000EXP","\"Shop also me to take advantage!\"","Traveling merchant from:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA17","「ユーは超COOLだぜ！」","あなたのファンより:","報酬:1000EXP","\"I'm super COOL!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA18","「あなたこそ本物ね！」","あなたのファンより:","報酬:1000EXP","\"Thou real you!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA19","「見事な剣であった！」","あなたのファンより:","報酬:1000EXP","\"It was a spectacular sword!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA20","「素晴らしい活躍だぞい」","謎の富豪より:","報酬:<color=yellow>1GOLD</color>","\"Great success Dazoi\"","Than the mystery of a millionaire:","Compensation: <color=yellow> 1GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA21","「世界の救世主だ！」","あなたのファンより:","報酬:1000EXP","\"It's the savior of the world!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA22","「キュンキュンしちゃう」","あなのファン♂より:","報酬:1000EXP","\"Resulting in tighter and tighter.\"","Than the hole of the fan ♂:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA23","「おかげで荷物が運べるぜ」","旅商人より:","報酬:2000EXP","\"I carry luggage thanks\"","Traveling merchant from:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA24","「ぼくもゆうしゃになりたい！」","ちいさなファンより:","報酬:100EXP","\"I also want to be a hero!\"","Small fan from:","Compensation: 100EXP") );
			Rows.Add( new TextListMissionRow("DATA25","「あなたの剣、大きくてステキ」","あなのファン♂より:","報酬:3000EXP","\"Your sword, big and wonderful.\"","Than the hole of the fan ♂:","Compensation: 3000EXP") );
			Rows.Add( new TextListMissionRow("DATA26","「ワシの若いころそっくりじゃ」","あなたのファンより:","報酬:500EXP","\"'m Just like around the young eagle\"","From your fans:","Compensation: 500EXP") );
			Rows.Add( new TextListMissionRow("DATA27","「あなたのこといつも見てるの」","運命の使者より:","報酬:4444EXP","\"We're seeing always about you.\"","Than the messenger of fate:","Compensation: 4444EXP") );
			Rows.Add( new TextListMissionRow("DATA28","「勇気をもらいました！」","あなたのファンより:","報酬:1000EXP","\"I got the courage!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA29","「援助するぞい」","謎の富豪より:","報酬:<color=yellow>1GOLD</color>","The \"'ll assist i\"","Than the mystery of a millionaire:","Compensation: <color=yellow> 1GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA30","「あなたを思うと眠れないわ」","愛の使者より:","報酬:4444EXP","\"I do not sleep and I think you.\"","Love from messenger:","Compensation: 4444EXP") );
			Rows.Add( new TextListMissionRow("DATA31","「素晴らしい腕だ」","国の衛兵より:","報酬:2000EXP","\"It's a great arm.\"","Than the country of guards:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA32","「共に働かないか？」","国の衛兵より:","報酬:2000EXP","\"Do not work together?\"","Than the country of guards:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA33","「流派を聞かせて欲しい」","あなたのファンより:","報酬:1000EXP","\"I want you to let the school.\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA34","「アンビリーバブルデース」","あなたのファンより:","報酬:1000EXP","\"Unbelievable Desu\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA35","「天才じゃったか！」","老齢の料理人より:","報酬:2000EXP","\"Did Ja~tsu genius!\"","Than cook of old age:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA36","「おまえがナンバー１だ！」","さすらいの戦士より:","報酬:2000EXP","\"You can's number one!\"","Than wandering warrior:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA37","「GOLDは命より重い！」","謎の組織幹部より:","報酬:<color=yellow>2GOLD</color>","\"GOLD is heavier than life!\"","From mysterious organization executives:","Compensation: <color=yellow> 2GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA38","「背中の傷は 剣士の恥だ」","さすらいの剣豪より:","報酬:2000EXP","\"Back of the wound's a shame swordsman\"","Than wandering swordsman:","Compensation: 2000EXP") );
			Rows.Add( new TextListMissionRow("DATA39","「初クリアおめでとう！」","冒険協会より:","報酬:<color=yellow>50GOLD</color>","\"First Clear Congratulations!\"","Than adventure Association:","Compensation: <color=yellow> 50GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA40","「再度クリアありがとう！」","あなたのファンより:","報酬:<color=yellow>5GOLD</color>","\"Thank you again clear!\"","From your fans:","Compensation: <color=yellow> 5GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA41","「あんたに感謝してるぜ！」","あなたのファンより:","報酬:1000EXP","\"We are grateful to you!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA42","「お前ならもっとやれる！」","あなたのファンより:","報酬:1000EXP","and \"you if more I can do that!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA43","「もう一度挑戦だ！」","あなたのファンより:","報酬:1000EXP","\"It's once again a challenge!\"","From your fans:","Compensation: 1000EXP") );
			Rows.Add( new TextListMissionRow("DATA44","「特別急募！高収入バイト！」","副業仲介者より:","報酬:<color=yellow>30GOLD</color>","\"Special urgent employment! High income bytes!\"","From sideline intermediary:","Compensation: <color=yellow> 30GOLD </color>") );
			Rows.Add( new TextListMissionRow("DATA45","「特別支援です」","冒険協会より:","報酬:<color=yellow>5GOLD</color>","\"Special support\"","Than adventure Association:","Compensation: <color=yellow> 5GOLD </color>") );
		}
		
		/// <summary>
		/// The first read of this property initializes the nested class, which runs the constructor
		/// once; later reads return that same object.
		/// </summary>
		public static TextListMission Instance
        {
			get
            {
				return NestedTextListMission.instance;
			}
		}
		
		/// <summary>
		/// Resolves a row from its enum name, for callers that only have the id as text.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Starts as null so that any failure caught below leaves null as the result.
			IGoogle2uRow retval = null;
			try
			{
				// Enum.Parse without the ignoreCase flag is case-sensitive, so "data3" does not
				// match DATA3. It also accepts numeric strings: "DATA3" and "3" both give 3 and
				// return Rows[3], the 20000EXP row. A number with no defined member, such as "99",
				// still parses, but indexing then throws ArgumentOutOfRangeException.
				retval = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				// This handler also catches ArgumentNullException for a null string and
				// ArgumentOutOfRangeException from an out-of-range index, because both derive from
				// ArgumentException. In each case the error is logged and null is returned.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retval;
		}
		
		/// <summary>
		/// Enum-typed lookup that skips string parsing and returns the row through the interface
		/// type.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow retval = null;
			try
			{
				// The enum value is the list index. For example, rowIds.DATA12 casts to 12 and
				// selects the row whose reward is three retries.
				retval = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			
			return retval;
		}
		
		/// <summary>
		/// Same lookup as the enum overload of GetGenRow, but typed as TextListMissionRow so
		/// callers can read its fields without a cast.
		/// </summary>
		public TextListMissionRow GetRow(rowIds in_RowID)
		{
			TextListMissionRow retval = null;			
			try
			{
				// For example, rowIds.DATA39 is 39 and selects the 50GOLD first-clear row.
				retval = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			
			return retval;
		}
		
		/// <summary>
		/// String lookup with the same parsing rules as the string overload of GetGenRow, returning
		/// the concrete row type.
		/// </summary>
		public TextListMissionRow GetRow(string in_RowString)
		{
			TextListMissionRow retval = null;
			try
			{
				// A name that parses to a defined member, such as "DATA44", selects Rows[44].
				retval = Rows[(int)Enum.Parse(typeof(rowIds),in_RowString)];
			}
			catch (ArgumentException)
			{
				// As in the other string overload, unknown names, null, empty strings and
				// out-of-range numeric strings all end here, giving a logged error and a null
				// result.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return retval;
		}
		
		/// <summary>
		/// Holder class for the lazily created single instance; the outer class only touches it
		/// inside the Instance getter.
		/// </summary>
		private class NestedTextListMission
        {
			/// <summary>
			/// An explicit static constructor, even an empty one, stops C# from marking the type
			/// beforefieldinit. The field below is therefore initialized only on first access to
			/// this class, not at some earlier time chosen by the runtime.
			/// </summary>
			static NestedTextListMission ()
            {
            }
			/// <summary>
			/// The runtime runs a type's initializer once and makes other threads wait for it, so
			/// concurrent first reads of Instance all see one fully filled table.
			/// </summary>
			internal static readonly TextListMission instance = new TextListMission();
		}

	    /// <summary>
	    /// Members take the implicit values 0 to 45 in declaration order, and those values are the
	    /// indexes into Rows.
	    /// </summary>
	    public enum rowIds
	    {
	        /// <summary>
	        /// Names must match the strings that callers pass to the string overloads exactly,
	        /// including case.
	        /// </summary>
	        DATA0, DATA1, DATA2, DATA3, DATA4, DATA5, DATA6, DATA7, DATA8, DATA9, DATA10, DATA11, DATA12, DATA13, DATA14, DATA15, DATA16, DATA17, DATA18, DATA19, DATA20, DATA21, DATA22, DATA23, DATA24, DATA25, DATA26, DATA27, DATA28, DATA29, DATA30, DATA31, DATA32, DATA33, DATA34, DATA35, DATA36, DATA37, DATA38, DATA39, DATA40, DATA41, DATA42, DATA43, DATA44, DATA45
	    }
    }
}
