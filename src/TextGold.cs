using UnityEngine;
using UnityEngine.UI;

public class TextGold : MonoBehaviour 
{
	private Text text;
	void Start () 
	{
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Refreshed every frame so any gold change shows without an event; 120 gold shows as
		// "120G".
		text.text = GameData.GetGold().ToString() + "G";
	}
}
