using UnityEngine;

public class Balloon : MonoBehaviour {

	public Balloon()
	  : base () {
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
