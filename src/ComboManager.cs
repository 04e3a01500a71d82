using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts consecutive hits and keeps the highest count reached. The combo UI under root stays
/// hidden until the count reaches 2; the first display activates it, and each later hit sends
/// COMBO_EVENT to its FSM. Every multiple of 10 also sends GOOD_EVENT to the fairy FSM. Reset hides
/// the UI and zeroes the count but keeps max.
/// </summary>
public class ComboManager {

	private Transform					root;
	private UnityEngine.UI.Text			text;
	private PlayMakerFSM				fsm;
	private PlayMakerFSM				fsmFairy;

	private int				count;
	private int				max;

	public ComboManager( Transform root, PlayMakerFSM fsmFairy ) {
		this.root = root;
		this.fsmFairy = fsmFairy;
		text = root.FindChild( "Combo_Text" ).GetComponent<UnityEngine.UI.Text>();
		fsm = root.GetComponent<PlayMakerFSM>();

		root.gameObject.SetActive( false );
	}

	public void Inc() {
		// The count is capped at 9999 and max follows it upward.
		count = Mathf.Clamp( count + 1, 0, 9999 );
		if ( count > max ) {
			max = count;
		}

		if ( count >= 2 ) {
			text.text = count.ToString();

			if ( root.gameObject.activeSelf ) {
				fsm.SendEvent( "COMBO_EVENT" );
			} else {
				root.gameObject.SetActive( true );
			}

			if( count % 10 == 0 ) {
				fsmFairy.SendEvent( "GOOD_EVENT" );
			}
		}
	}

	public int GetMax() {
		return max;
	}

	public List<int> Save() {
		return new List<int>() { count, max };
	}

	/// <summary>
	/// The indices match the order written by Save; the text is refreshed, but the UI is not shown
	/// again.
	/// </summary>
	public void Load( List<int> data ) {
		count = data[0];
		max = data[1];
		text.text = count.ToString();
	}

	public void Reset() {
		root.gameObject.SetActive( false );
		count = 0;
	}

	public float GetExpRate() {
		float n = Google2u.MainGameData.Instance.Rows[(int)GameData.DATA_ID.FLOAT_EXP_COMBO_COEF]._DATA_VALUE_FLOAT;
		// The count raised to the table coefficient; for example, count 4 with coefficient 0.5
		// gives 2, and count 0 gives 0 for any positive coefficient.
		return Mathf.Pow( count, n );
	}
}
