using UnityEngine;

public class LevelController : MonoBehaviour {
	public GameObject[] levels;
	public int number;
	public GameObject mapopen;

	// Use this for initialization
	void Start(){
		mapopen.SetActive (false);
		// count indexes levels directly, so levels needs entries for 0 through 14.
		levels [LevelSelection.count].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		// Map stays hidden except for counts 7 and 8.
		if (LevelSelection.count == 7) {
			mapopen.SetActive(true);
		}
		if (LevelSelection.count == 8) {
			mapopen.SetActive(true);
		}
	}
	void LevelsOpen(){
	
	}
}
