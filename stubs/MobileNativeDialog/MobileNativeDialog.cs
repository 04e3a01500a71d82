// Stand-in for Mobile Native Popups (MobileNativeDialog, MobileNativeRateUs, MNDialogResult; global
// namespace): a pop-up writes a line to the console and the player makes no choice, so OnComplete
// is never raised.
using System;

public enum MNDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
}

public class MobileNativeDialog
{
	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog(string title, string message)
	{
		Console.WriteLine("[MobileNativeDialog] " + title + ": " + message + " (no choice)");
	}
}

public class MobileNativeRateUs
{
	public event Action<MNDialogResult> OnComplete;

	string title;
	string message;
	string androidAppUrl;

	public MobileNativeRateUs(string title, string message, string yes, string never, string later)
	{
		this.title = title;
		this.message = message;
	}

	public void SetAppleId(string id) { }

	public void SetAndroidAppUrl(string url) { androidAppUrl = url; }

	public void Start()
	{
		Console.WriteLine("[MobileNativeRateUs] " + title + ": " + message + " (" + androidAppUrl + ", no choice)");
	}
}
