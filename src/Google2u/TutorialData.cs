// This table was written for the project in Google2u's layout.

using System.Collections.Generic;

namespace Google2u
{
/// <summary>
/// Script of the tutorial run: (EVENT_ID, EVENT_LEN, TEXT_ID) per entry, as EndingData.
/// EVENT_ID 9 ends the tutorial; TEXT_ID 0 shows no fairy text. Each block's fairy text is on
/// the blank row before its event.
/// </summary>
public sealed class TutorialData
{
	public List<TutorialDataRow> Rows = new List<TutorialDataRow>();

	private TutorialData()
	{
		Rows.Add(new TutorialDataRow("DATA0","0","3","280"));
		Rows.Add(new TutorialDataRow("DATA1","4","1","0"));
		Rows.Add(new TutorialDataRow("DATA2","0","1","281"));
		Rows.Add(new TutorialDataRow("DATA3","5","1","0"));
		Rows.Add(new TutorialDataRow("DATA4","0","1","282"));
		Rows.Add(new TutorialDataRow("DATA5","1","1","0"));
		Rows.Add(new TutorialDataRow("DATA6","0","1","283"));
		Rows.Add(new TutorialDataRow("DATA7","3","1","0"));
		Rows.Add(new TutorialDataRow("DATA8","0","1","284"));
		Rows.Add(new TutorialDataRow("DATA9","6","1","0"));
		Rows.Add(new TutorialDataRow("DATA10","0","1","285"));
		Rows.Add(new TutorialDataRow("DATA11","8","1","0"));
		Rows.Add(new TutorialDataRow("DATA12","0","1","286"));
		Rows.Add(new TutorialDataRow("DATA13","11","1","0"));
		Rows.Add(new TutorialDataRow("DATA14","0","1","287"));
		Rows.Add(new TutorialDataRow("DATA15","9","1","0"));
		Rows.Add(new TutorialDataRow("DATA16","0","5","0"));
	}
	
	private class NestedTutorialData
	{
		static NestedTutorialData() { }
		internal static readonly TutorialData instance = new TutorialData();
	}
	
	public static TutorialData Instance
	{
		get
		{
			return NestedTutorialData.instance;
		}
	}
}

} // namespace
