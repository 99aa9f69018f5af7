using UnityEngine;
using UnityEngine.UI;
public class ObjectiveOk : MonoBehaviour {  //it control the background that covers the whole game with the choosen level selection
	public GameObject[] mytexts;
	public GameObject bg;
	public static bool istimeron;
	// Use this for initialization
	void Start () {
		
		// Reset each scene start so the timer waits for okbutton.
		istimeron = false;
		// LevelSelection.count must lie within mytexts' bounds.
		mytexts [LevelSelection.count].SetActive(true);  

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void okbutton()
	{
		bg.SetActive (false);  
		istimeron = true;
	}
}
