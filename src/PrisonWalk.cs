using UnityEngine;

public class PrisonWalk : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Walks forward at 2 units per second only while the level timer runs.
        if (ObjectiveOk.istimeron)
        {
            transform.Translate(0, 0, 2 * Time.deltaTime);
        }
    }
}
