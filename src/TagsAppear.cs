using UnityEngine;

public class TagsAppear : MonoBehaviour {
    public GameObject[] nextObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // nextObject needs more entries than the highest counter value, or the index goes out of
        // range.
        nextObject[AppController.counter].SetActive(true);
	}
}
