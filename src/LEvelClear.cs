using UnityEngine;
using admob;

public class LEvelClear : MonoBehaviour {
	public GameObject ClearLEvel;
	public float ClearLevelTimer ;
	public GameObject[] canvace;
	public GameObject clearText;
	public GameObject[] Enemy;

	// Use this for initialization
	void Start () {
		// GameObject.Find only sees active objects, so both are looked up before being hidden.
		ClearLEvel = GameObject.Find ("ClearLevel");
		clearText = GameObject.Find ("ClearText");
		clearText.SetActive (false);
		ClearLEvel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Targets are gathered each frame by the "prisonHit" tag, so caught prisoners drop out.
		Enemy = GameObject.FindGameObjectsWithTag ("prisonHit");
		if (Enemy.Length==0) {
			canvace[0].SetActive(false);
			canvace[1].SetActive(false);
			canvace[2].SetActive(false);
			clearText.SetActive (true);
			// Clear screen follows after 2.5 s of scaled time.
			Invoke("clearlevelactive",2.5f);
		}
	}
	void clearlevelactive(){
		ClearLEvel.SetActive (true);
	}
}
