using UnityEngine;

public class LevelSpawn : MonoBehaviour {
	public GameObject[] levels;
	
	// Use this for initialization
	void Start(){

		// Only the selected entry is enabled; levels needs entries for counts 0 to 14.
		levels [LevelSelection.count].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
