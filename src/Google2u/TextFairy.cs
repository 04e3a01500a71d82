/*
 * Defines a four-column text row type and a singleton table of 15 such rows. Each row pairs
 * Japanese and English strings that contain Unity rich-text color tags and embedded line breaks.
 * TextFairy's private constructor builds every row once, in rowIds order, and Instance hands out
 * that single table. Lookups turn a rowIds value or its name into a list index. A returned
 * TextFairyRow exposes its columns by position, by column name or as one formatted string.
 * Trimming at construction removes only outer whitespace, so the line breaks inside each message
 * remain.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Google2u{
	/// <summary>
	/// Marked serializable so serializers can store the four public string fields of each row.
	/// </summary>
	[Serializable]
	public class TextFairyRow: IGoogle2uRow {
		/// <summary>
		/// The order of these four fields sets the column positions: indexes 0 to 3 in
		/// GetStringDataByIndex map to them in this order, and Length reports that count.
		/// </summary>
		public string _RESULT_JP;
		public string _RESULT_COMMON_JP;
		public string _RESULT_US;
		public string _RESULT_COMMON_US;
		static Dictionary<string,int> RowSearchCache;
		/// <summary>
		/// Every argument is trimmed, so passing null for any text column throws
		/// NullReferenceException during construction. An empty string is accepted and stays empty.
		/// </summary>
		public TextFairyRow (string __ID, string __RESULT_JP, string __RESULT_COMMON_JP, string __RESULT_US, string __RESULT_COMMON_US) {
			_RESULT_JP = __RESULT_JP.Trim();
			_RESULT_COMMON_JP = __RESULT_COMMON_JP.Trim();
			_RESULT_US = __RESULT_US.Trim();
			_RESULT_COMMON_US = __RESULT_COMMON_US.Trim();
		}
		/// <summary>
		/// Matches the four cases served by the indexer, so callers can loop i from 0 to Length - 1
		/// and read every column.
		/// </summary>
		public int Length{
			get{
				return 4;
			}
		}
		/// <summary>
		/// Forwards to GetStringDataByIndex, so row[2] returns _RESULT_US.
		/// </summary>
		public string this[int i]	{
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// An index outside 0 to 3 matches no case and yields string.Empty rather than throwing.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string tData = string.Empty;
			switch (index){
				case 0:
					tData = _RESULT_JP.ToString();
					break;
				case 1:
					tData = _RESULT_COMMON_JP.ToString();
					break;
				case 2:
					tData = _RESULT_US.ToString();
					break;
				case 3:
					tData = _RESULT_COMMON_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Column names are matched exactly and case-sensitively, without the fields' leading
		/// underscore. "RESULT_US" returns _RESULT_US, while "result_us" or any unknown name
		/// returns string.Empty.
		/// </summary>
		public string GetStringData(string colID){
			string tData = string.Empty;
			switch (colID){
				case "RESULT_JP":
					tData = _RESULT_JP.ToString();
					break;
				case "RESULT_COMMON_JP":
					tData = _RESULT_COMMON_JP.ToString();
					break;
				case "RESULT_US":
					tData = _RESULT_US.ToString();
					break;
				case "RESULT_COMMON_US":
					tData = _RESULT_COMMON_US.ToString();
					break;
			}
			return tData;
		}
		/// <summary>
		/// Builds "{NAME : value} " pairs in column order, each followed by a space, so the result
		/// ends with a trailing space after the RESULT_COMMON_US pair.
		/// </summary>
		public override string ToString() {
			string tToString = string.Empty;
			tToString += "{RESULT_JP : "+_RESULT_JP.ToString()+"} ";
			tToString += "{RESULT_COMMON_JP : "+_RESULT_COMMON_JP.ToString()+"} ";
			tToString += "{RESULT_US : "+_RESULT_US.ToString()+"} ";
			tToString += "{RESULT_COMMON_US : "+_RESULT_COMMON_US.ToString()+"} ";
			return tToString;
		}
	}
	
	/// <summary>
	/// Singleton table whose list position for each row equals that row's rowIds value. The
	/// rowNames array repeats the same order as text.
	/// </summary>
	public sealed class TextFairy: IGoogle2uDB {
		public string[] rowNames = new string[]{"DATA0","DATA1","DATA2","DATA3","DATA4","DATA5","DATA6","DATA7","DATA8","DATA9","DATA10","DATA11","DATA12","DATA13","DATA14"};
		public List<TextFairyRow>Rows=new List<TextFairyRow>();
		/// <summary>
		/// Rows DATA10 to DATA14 carry "-" as RESULT_JP and an empty RESULT_US, and DATA7 has an
		/// empty RESULT_COMMON_US. Callers reading those columns get exactly these values back.
		/// </summary>
		TextFairy(){
			Rows.Add(new TextFairyRow("DATA0" ,"くームカつく！いやらしいトラップね！\n<color=red>タイミングを合わせて剣で切る</color>のよ！" ,"<color=red>タップで突き攻撃</color>ができるわ\n１箇所しか攻撃できないけど威力は抜群よ" ,"cut with a sword to match the <color=red> timing </color> of!" ,"<color=red> and I can pick attack </color> Tap"));
			Rows.Add(new TextFairyRow("DATA1" ,"くっ！やられた！\n守備は十分だったかしら？" ,"装備の<color=red>重さ</color>は<color=red>スタミナ消費</color>に関係するわ\nつまり身軽なほど、沢山攻撃できるのよ" ,"I wonder if the growth of the defense was enough?" ,"<color=red> the weight of the equipment </color> is related to <color=red> stamina consumption </color>"));
			Rows.Add(new TextFairyRow("DATA2" ,"<color=red>成長</color>に偏りが無いかしら？\n装備状態とのバランスが大事よ" ,"<color=red>最大HP</color>は<color=red>スコアを貯めれば</color>アップするわ\n強くなるにはとにかく冒険よ！" ,"<color=red> growth during level up </color> to wonder if there is no bias?\nImportant to the balance of the equipment state" ,"<color=red> maximum HP </color> and </color> up if Tamere the <color=red> score"));
			Rows.Add(new TextFairyRow("DATA3" ,"あああ！爆発なんて何よ！\n<color=red>爆弾を巻き込まないような攻撃</color>を\n考える必要がありそうね" ,"より強い力で倒すとOVER KILL!で\n通常より<color=red>多くスコアが得られる</color>わ" ,"<color=red> attack so as not to get caught up the bomb </color>\nIt seems there is a need to think" ,"OVER KILL! With the defeat in a more strong force\n<color=red> Many score obtained from normal </color>"));
			Rows.Add(new TextFairyRow("DATA4" ,"ウザっ！ガードする敵ね！\n<color=red>ガードで反撃</color>を受けるわ！慎重に！" ,"どうやら道中に得たスコアが<color=red>一定量溜まると\n次のエリア</color>に進めるらしいわ" ,"<color=red> vacant direction </color> are No discern!" ,"Score <color=red> a certain amount of accumulated\nIt seems proceed to the next area </color>"));
			Rows.Add(new TextFairyRow("DATA5" ,"ガードだらけでウザい敵だわ！\nここは<color=red>突きが有効</color>じゃないかしら！" ,"<color=red>GOLD</color>は貴重なアイテムよ\n冒険後の特別報酬で貰えるわ" ,"Here <color=red> I wonder sticks not a valid </color>!" ,"<color=red> GOLD </color> is valuable items"));
			Rows.Add(new TextFairyRow("DATA6" ,"周囲をガードなんて斬撃が効かないじゃない！\n<color=red>正面から攻撃</color>を与える必要がありそうね！" ,"スキル合成はやったかしら？\nスキルの<color=red>スロット効果を\n別のスキルに移す</color>ことができるのよ" ,"<color=red> attack from the front </color> must give it seems!" ,"The <color=red> slot effect of skill\nAnd transferred to another skill </color> and No can"));
			Rows.Add(new TextFairyRow("DATA7" ,"ムキー！ちょこまか小賢しい敵！\n<color=red>少し落ち着いて</color>攻撃したらどうかしら？" ,"装備は+が多いほど重さが軽いわ\n同じ装備なら<color=red>軽い方がいい</color>ってことね" ,"<The color=red> move each time to attack </color> It seems that" , string.Empty));
			Rows.Add(new TextFairyRow("DATA8" ,"攻撃ヒットで分裂なんて聞いてないわ！\n<color=red>突き</color>なら<color=red>少ない手数</color>で倒せるかもね" ,"旅の途中に出会う人の中には\n出会った後も<color=red>何度か会える人もいる</color>らしいわ\n<color=red>何か困っていること</color>があるのかしら？" ,"<color=red> pick and </color> if <color=red> little trouble </color> in the defeat Maybe" ,"Among those who meet in the middle of the journey\nIt seems </color> also <color=red> Some several times meet people after you met"));
			Rows.Add(new TextFairyRow("DATA9" ,"攻撃が効かない！？\n変な魔法使いみたいなやつが\nバリアを張っているようね" ,"GOLDは<color=red>毎日のログイン</color>で\n多く手に入れることができるわ\n<color=red>毎日この世界を訪れることが大事</color>みたいね" ,"I like crawling a barrier" ,"GOLD in the <color=red> daily login </color>\nIt'll be that many get"));
			Rows.Add(new TextFairyRow("DATA10" ,"-" ,"<color=red>特別報酬にはペナルティはないわ\nどんどん受け取るべきね" , string.Empty ,"there is no penalty to <color=red> special reward"));
			Rows.Add(new TextFairyRow("DATA11" ,"-" ,"エリアの進行はスコア量が関係するわ\nOVER KILLなどから<color=red>獲得スコアが増えれば\nエリア進行が早くなる</color>のよ！" , string.Empty ,"Progress of the area it'll amount score is involved"));
			Rows.Add(new TextFairyRow("DATA12" ,"-" ,"<color=red>コンボ数</color>によって\n撃破時に得られるスコアが\nアップするわ" , string.Empty ,"<color=red> combo number by </color>\nScore obtained at the time of defeat is up"));
			Rows.Add(new TextFairyRow("DATA13" ,"-" ,"あなたの名前は何だったかしら？\nタイトルの<color=red>設定から変更</color>できるわ" , string.Empty ,"I can <color=red> rename </color> in the title"));
			Rows.Add(new TextFairyRow("DATA14" ,"-" ,"出会った人たちからの評価は\n<color=red>冒険中の選択内容</color>で決まるわ\n内面を語る占いのようなものね" , string.Empty ,"HP is up at the level up"));
		}
		class NestedTextFairy{
			/// <summary>
			/// Created once by the runtime's static initializer, so every call to Instance returns
			/// this same table.
			/// </summary>
			internal static readonly TextFairy instance = new TextFairy();
		}
		public static TextFairy Instance {
			get{
				return NestedTextFairy.instance;
			}
		}
		public IGoogle2uRow GetGenRow(string in_RowString){
			IGoogle2uRow tRow = null;
			try
			{
				// Enum.Parse accepts a member name or numeric text. A bad name throws
				// ArgumentException, and a number beyond DATA14 makes the list throw
				// ArgumentOutOfRangeException, a subclass of it. Both are logged here.
				tRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Returns null after a logged failure, so callers must check before reading columns.
			return tRow;
		}
		public IGoogle2uRow GetGenRow(rowIds in_RowID){
			IGoogle2uRow tRow = null;
			try
			{
				// Uses the enum's integer value as the list index, which relies on Rows having
				// been filled in rowIds order.
				tRow = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException genException){
				Debug.LogError(in_RowID + " not found: " + genException.Message);
			}
			return tRow;
		}
		/// <summary>
		/// Typed counterpart of GetGenRow by enum, returning TextFairyRow so the fields can be read
		/// without a cast.
		/// </summary>
		public TextFairyRow GetRow(rowIds in_RowID){
			TextFairyRow tRow = null;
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
		/// Typed counterpart of GetGenRow by string, with the same parsing rules and null result on
		/// failure.
		/// </summary>
		public TextFairyRow GetRow(string in_RowString){
			TextFairyRow tRow = null;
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
		/// Values 0 to 14 must match the order of the Rows.Add calls, since lookups index the list
		/// with them.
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
			DATA14=14
		};
	}
}
