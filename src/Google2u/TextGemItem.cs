// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Gem names and comments, same index as GemItemData. The comment line is _TEXT_COMMENT_* +
/// value + _TEXT_COMMENT2_*. The project holds no Japanese for these, so the JP columns carry the
/// English text.
/// </summary>
public sealed class TextGemItem
{
	/// <summary>
	/// Holds 117 rows, DATA0 to DATA116, in gem index order. Each row's ID suffix matches its list
	/// position, so Rows[i] is the text for gem i.
	/// </summary>
	public List<TextGemItemRow> Rows = new List<TextGemItemRow>();

	/// <summary>
	/// Private, so only the holder below creates the table; it builds every row in one pass when
	/// Instance is first read. Each row passes seven strings: the ID, then the name, comment prefix
	/// and comment suffix, then the same three again for the JP columns.
	/// </summary>
	private TextGemItem()
	{
		// Index 0 is the empty slot. Its name is "Empty" and both comment parts are empty strings,
		// so the composed comment is just the inserted value text.
		Rows.Add(new TextGemItemRow("DATA0","Empty","","","Empty","",""));
		Rows.Add(new TextGemItemRow("DATA1","Heal I","Heals HP (","% HEAL).","Heal I","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA2","Heal II","Heals HP (","% HEAL).","Heal II","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA3","Heal III","Heals HP (","% HEAL).","Heal III","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA4","Heal IV","Heals HP (","% HEAL).","Heal IV","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA5","Heal V","Heals HP (","% HEAL).","Heal V","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA6","Cure I","Heals HP (","% HEAL).","Cure I","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA7","Cure II","Heals HP (","% HEAL).","Cure II","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA8","Cure III","Heals HP (","% HEAL).","Cure III","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA9","Cure IV","Heals HP (","% HEAL).","Cure IV","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA10","Cure V","Heals HP (","% HEAL).","Cure V","Heals HP (","% HEAL)."));
		Rows.Add(new TextGemItemRow("DATA11","Fire Storm I","Hits all enemies (","% ATK).","Fire Storm I","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA12","Fire Storm II","Hits all enemies (","% ATK).","Fire Storm II","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA13","Fire Storm III","Hits all enemies (","% ATK).","Fire Storm III","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA14","Fire Storm IV","Hits all enemies (","% ATK).","Fire Storm IV","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA15","Fire Storm V","Hits all enemies (","% ATK).","Fire Storm V","Hits all enemies (","% ATK)."));
		// Cross rows start 5 after the Storm rows in every element. The comment puts the value
		// before "% ATK).", so a value of 120 reads "Hits a cross (120% ATK)."
		Rows.Add(new TextGemItemRow("DATA16","Fire Cross I","Hits a cross (","% ATK).","Fire Cross I","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA17","Fire Cross II","Hits a cross (","% ATK).","Fire Cross II","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA18","Fire Cross III","Hits a cross (","% ATK).","Fire Cross III","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA19","Fire Cross IV","Hits a cross (","% ATK).","Fire Cross IV","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA20","Fire Cross V","Hits a cross (","% ATK).","Fire Cross V","Hits a cross (","% ATK)."));
		// X rows follow at offset 10 within the element. The description text is the same for
		// Fire, Ice and Thunder, so only the name tells the elements apart.
		Rows.Add(new TextGemItemRow("DATA21","Fire X I","Hits an X (","% ATK).","Fire X I","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA22","Fire X II","Hits an X (","% ATK).","Fire X II","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA23","Fire X III","Hits an X (","% ATK).","Fire X III","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA24","Fire X IV","Hits an X (","% ATK).","Fire X IV","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA25","Fire X V","Hits an X (","% ATK).","Fire X V","Hits an X (","% ATK)."));
		// Lance rows sit at offset 15 in each element block, and their text names the center as
		// the target for every element.
		Rows.Add(new TextGemItemRow("DATA26","Fire Lance I","Hits the center (","% ATK).","Fire Lance I","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA27","Fire Lance II","Hits the center (","% ATK).","Fire Lance II","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA28","Fire Lance III","Hits the center (","% ATK).","Fire Lance III","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA29","Fire Lance IV","Hits the center (","% ATK).","Fire Lance IV","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA30","Fire Lance V","Hits the center (","% ATK).","Fire Lance V","Hits the center (","% ATK)."));
		// Rain rows close each element block at offset 20; the next row starts the next element.
		Rows.Add(new TextGemItemRow("DATA31","Fire Rain I","Hits random enemies (","% ATK).","Fire Rain I","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA32","Fire Rain II","Hits random enemies (","% ATK).","Fire Rain II","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA33","Fire Rain III","Hits random enemies (","% ATK).","Fire Rain III","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA34","Fire Rain IV","Hits random enemies (","% ATK).","Fire Rain IV","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA35","Fire Rain V","Hits random enemies (","% ATK).","Fire Rain V","Hits random enemies (","% ATK)."));
		// The Ice block starts at 36 = 11 + 25 and repeats the Fire layout row for row, so Fire
		// row n and Ice row n + 25 have the same comment parts.
		Rows.Add(new TextGemItemRow("DATA36","Ice Storm I","Hits all enemies (","% ATK).","Ice Storm I","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA37","Ice Storm II","Hits all enemies (","% ATK).","Ice Storm II","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA38","Ice Storm III","Hits all enemies (","% ATK).","Ice Storm III","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA39","Ice Storm IV","Hits all enemies (","% ATK).","Ice Storm IV","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA40","Ice Storm V","Hits all enemies (","% ATK).","Ice Storm V","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA41","Ice Cross I","Hits a cross (","% ATK).","Ice Cross I","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA42","Ice Cross II","Hits a cross (","% ATK).","Ice Cross II","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA43","Ice Cross III","Hits a cross (","% ATK).","Ice Cross III","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA44","Ice Cross IV","Hits a cross (","% ATK).","Ice Cross IV","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA45","Ice Cross V","Hits a cross (","% ATK).","Ice Cross V","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA46","Ice X I","Hits an X (","% ATK).","Ice X I","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA47","Ice X II","Hits an X (","% ATK).","Ice X II","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA48","Ice X III","Hits an X (","% ATK).","Ice X III","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA49","Ice X IV","Hits an X (","% ATK).","Ice X IV","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA50","Ice X V","Hits an X (","% ATK).","Ice X V","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA51","Ice Lance I","Hits the center (","% ATK).","Ice Lance I","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA52","Ice Lance II","Hits the center (","% ATK).","Ice Lance II","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA53","Ice Lance III","Hits the center (","% ATK).","Ice Lance III","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA54","Ice Lance IV","Hits the center (","% ATK).","Ice Lance IV","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA55","Ice Lance V","Hits the center (","% ATK).","Ice Lance V","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA56","Ice Rain I","Hits random enemies (","% ATK).","Ice Rain I","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA57","Ice Rain II","Hits random enemies (","% ATK).","Ice Rain II","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA58","Ice Rain III","Hits random enemies (","% ATK).","Ice Rain III","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA59","Ice Rain IV","Hits random enemies (","% ATK).","Ice Rain IV","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA60","Ice Rain V","Hits random enemies (","% ATK).","Ice Rain V","Hits random enemies (","% ATK)."));
		// The Thunder block starts at 61 = 11 + 50; its last row, Thunder Rain V, lands on 11 + 50
		// + 20 + 4 = 85.
		Rows.Add(new TextGemItemRow("DATA61","Thunder Storm I","Hits all enemies (","% ATK).","Thunder Storm I","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA62","Thunder Storm II","Hits all enemies (","% ATK).","Thunder Storm II","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA63","Thunder Storm III","Hits all enemies (","% ATK).","Thunder Storm III","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA64","Thunder Storm IV","Hits all enemies (","% ATK).","Thunder Storm IV","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA65","Thunder Storm V","Hits all enemies (","% ATK).","Thunder Storm V","Hits all enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA66","Thunder Cross I","Hits a cross (","% ATK).","Thunder Cross I","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA67","Thunder Cross II","Hits a cross (","% ATK).","Thunder Cross II","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA68","Thunder Cross III","Hits a cross (","% ATK).","Thunder Cross III","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA69","Thunder Cross IV","Hits a cross (","% ATK).","Thunder Cross IV","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA70","Thunder Cross V","Hits a cross (","% ATK).","Thunder Cross V","Hits a cross (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA71","Thunder X I","Hits an X (","% ATK).","Thunder X I","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA72","Thunder X II","Hits an X (","% ATK).","Thunder X II","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA73","Thunder X III","Hits an X (","% ATK).","Thunder X III","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA74","Thunder X IV","Hits an X (","% ATK).","Thunder X IV","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA75","Thunder X V","Hits an X (","% ATK).","Thunder X V","Hits an X (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA76","Thunder Lance I","Hits the center (","% ATK).","Thunder Lance I","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA77","Thunder Lance II","Hits the center (","% ATK).","Thunder Lance II","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA78","Thunder Lance III","Hits the center (","% ATK).","Thunder Lance III","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA79","Thunder Lance IV","Hits the center (","% ATK).","Thunder Lance IV","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA80","Thunder Lance V","Hits the center (","% ATK).","Thunder Lance V","Hits the center (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA81","Thunder Rain I","Hits random enemies (","% ATK).","Thunder Rain I","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA82","Thunder Rain II","Hits random enemies (","% ATK).","Thunder Rain II","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA83","Thunder Rain III","Hits random enemies (","% ATK).","Thunder Rain III","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA84","Thunder Rain IV","Hits random enemies (","% ATK).","Thunder Rain IV","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA85","Thunder Rain V","Hits random enemies (","% ATK).","Thunder Rain V","Hits random enemies (","% ATK)."));
		Rows.Add(new TextGemItemRow("DATA86","Time Stop I","Stops enemies (","s).","Time Stop I","Stops enemies (","s)."));
		Rows.Add(new TextGemItemRow("DATA87","Time Stop II","Stops enemies (","s).","Time Stop II","Stops enemies (","s)."));
		Rows.Add(new TextGemItemRow("DATA88","Time Stop III","Stops enemies (","s).","Time Stop III","Stops enemies (","s)."));
		Rows.Add(new TextGemItemRow("DATA89","Time Stop IV","Stops enemies (","s).","Time Stop IV","Stops enemies (","s)."));
		Rows.Add(new TextGemItemRow("DATA90","Time Stop V","Stops enemies (","s).","Time Stop V","Stops enemies (","s)."));
		Rows.Add(new TextGemItemRow("DATA91","Power Up I","ATK +","% for 12 s.","Power Up I","ATK +","% for 12 s."));
		Rows.Add(new TextGemItemRow("DATA92","Power Up II","ATK +","% for 14 s.","Power Up II","ATK +","% for 14 s."));
		Rows.Add(new TextGemItemRow("DATA93","Power Up III","ATK +","% for 16 s.","Power Up III","ATK +","% for 16 s."));
		Rows.Add(new TextGemItemRow("DATA94","Power Up IV","ATK +","% for 18 s.","Power Up IV","ATK +","% for 18 s."));
		Rows.Add(new TextGemItemRow("DATA95","Power Up V","ATK +","% for 20 s.","Power Up V","ATK +","% for 20 s."));
		// Guard Up, at indices 96 to 100, uses the same suffixes as Power Up, so tier n shows the
		// same duration in both groups.
		Rows.Add(new TextGemItemRow("DATA96","Guard Up I","DEF +","% for 12 s.","Guard Up I","DEF +","% for 12 s."));
		Rows.Add(new TextGemItemRow("DATA97","Guard Up II","DEF +","% for 14 s.","Guard Up II","DEF +","% for 14 s."));
		Rows.Add(new TextGemItemRow("DATA98","Guard Up III","DEF +","% for 16 s.","Guard Up III","DEF +","% for 16 s."));
		Rows.Add(new TextGemItemRow("DATA99","Guard Up IV","DEF +","% for 18 s.","Guard Up IV","DEF +","% for 18 s."));
		Rows.Add(new TextGemItemRow("DATA100","Guard Up V","DEF +","% for 20 s.","Guard Up V","DEF +","% for 20 s."));
		// Light Step sits at indices 101 to 105. Its prefix ends with a minus sign, so a positive
		// inserted value is shown as a reduction: 20 gives "Stamina use -20% for 12 s."
		Rows.Add(new TextGemItemRow("DATA101","Light Step I","Stamina use -","% for 12 s.","Light Step I","Stamina use -","% for 12 s."));
		Rows.Add(new TextGemItemRow("DATA102","Light Step II","Stamina use -","% for 14 s.","Light Step II","Stamina use -","% for 14 s."));
		Rows.Add(new TextGemItemRow("DATA103","Light Step III","Stamina use -","% for 16 s.","Light Step III","Stamina use -","% for 16 s."));
		Rows.Add(new TextGemItemRow("DATA104","Light Step IV","Stamina use -","% for 18 s.","Light Step IV","Stamina use -","% for 18 s."));
		Rows.Add(new TextGemItemRow("DATA105","Light Step V","Stamina use -","% for 20 s.","Light Step V","Stamina use -","% for 20 s."));
		// Quick Charge sits at indices 106 to 110. Its suffix is a bare "." with no unit or
		// percent sign, so the value appears with no unit: 2 gives "Other gems' cooldown -2."
		Rows.Add(new TextGemItemRow("DATA106","Quick Charge I","Other gems' cooldown -",".","Quick Charge I","Other gems' cooldown -","."));
		Rows.Add(new TextGemItemRow("DATA107","Quick Charge II","Other gems' cooldown -",".","Quick Charge II","Other gems' cooldown -","."));
		Rows.Add(new TextGemItemRow("DATA108","Quick Charge III","Other gems' cooldown -",".","Quick Charge III","Other gems' cooldown -","."));
		Rows.Add(new TextGemItemRow("DATA109","Quick Charge IV","Other gems' cooldown -",".","Quick Charge IV","Other gems' cooldown -","."));
		Rows.Add(new TextGemItemRow("DATA110","Quick Charge V","Other gems' cooldown -",".","Quick Charge V","Other gems' cooldown -","."));
		// EXP Up, at indices 111 to 115, is the last five-tier group and uses the same suffixes as
		// Power Up.
		Rows.Add(new TextGemItemRow("DATA111","EXP Up I","EXP +","% for 12 s.","EXP Up I","EXP +","% for 12 s."));
		Rows.Add(new TextGemItemRow("DATA112","EXP Up II","EXP +","% for 14 s.","EXP Up II","EXP +","% for 14 s."));
		Rows.Add(new TextGemItemRow("DATA113","EXP Up III","EXP +","% for 16 s.","EXP Up III","EXP +","% for 16 s."));
		Rows.Add(new TextGemItemRow("DATA114","EXP Up IV","EXP +","% for 18 s.","EXP Up IV","EXP +","% for 18 s."));
		Rows.Add(new TextGemItemRow("DATA115","EXP Up V","EXP +","% for 20 s.","EXP Up V","EXP +","% for 20 s."));
		// Index 116, Cross Slash, is a single row with no tier; it reuses the comment parts of the
		// elemental Cross rows.
		Rows.Add(new TextGemItemRow("DATA116","Cross Slash","Hits a cross (","% ATK).","Cross Slash","Hits a cross (","% ATK)."));
	}
	
	/// <summary>
	/// Holder type for lazy creation: its static readonly field is built the first time Instance
	/// reads it, and the runtime runs that initializer once, so the 117 rows are built only once.
	/// </summary>
	private class NestedTextGemItem
	{
		/// <summary>
		/// An explicit static constructor, even an empty one, keeps the type from being marked
		/// beforefieldinit, so the table is built at first access and not at some earlier point the
		/// runtime chooses.
		/// </summary>
		static NestedTextGemItem() { }
		/// <summary>
		/// Readonly fixes only the reference; the Rows list inside stays public and can still be
		/// changed through it.
		/// </summary>
		internal static readonly TextGemItem instance = new TextGemItem();
	}
	
	/// <summary>
	/// Every read returns the same TextGemItem, so all callers share one Rows list; the first read
	/// pays for building all the rows.
	/// </summary>
	public static TextGemItem Instance
	{
		get
		{
			return NestedTextGemItem.instance;
		}
	}
}

} // namespace
