using UnityEngine;

public class Pakrahovaqaidi : MonoBehaviour {

	public GameObject prefabs;
	bool istru;
	public float timer;
	public GameObject police;
	// Use this for initialization
	void Start () {
		// Shared count restarts at zero each time this object starts.
		AppController.counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "prisonHit") {

			// Each prisonHit object is swapped for a prefab at this position.
			Destroy (hit.gameObject);
			Instantiate (prefabs, transform.position, transform.rotation); //pakrahova qaidi
			AppController.counter++;
		}
	}

}
