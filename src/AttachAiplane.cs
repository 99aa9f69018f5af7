using UnityEngine;

public class AttachAiplane : MonoBehaviour {
	public GameObject airplane;
	// Use this for initialization
	void Start () {
		airplane.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Counts the pickup and shows the carried plane. The pickup is destroyed so it cannot be
	/// counted twice.
	/// </summary>
	void OnTriggerEnter(Collider hit){
		if (hit.gameObject.tag == "airplanPickup") {
			AppController.counter++;
			airplane.SetActive (true);
			Destroy(hit.gameObject);
		}
		
	}
}
