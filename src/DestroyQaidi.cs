using UnityEngine;

public class DestroyQaidi : MonoBehaviour {

	public float timer;
	// Use this for initialization
	void Start () {
		// Destroys its own object timer seconds after it spawns.
		Destroy (gameObject, timer);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
