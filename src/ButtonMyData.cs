/*
 * Enables the button only when the stored high_rank value is above zero.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ButtonMyData : MonoBehaviour {

	public ButtonMyData()
	  : base () {
	}

	// Use this for initialization
	void Start () {
		GetComponent<UnityEngine.UI.Button>().interactable = ObscuredPrefs.GetInt( "high_rank" ) > 0;
	}
}
