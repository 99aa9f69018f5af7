using UnityEngine;

public class level8panga : MonoBehaviour {
	public float timer;
	public int oktimer;

	// Use this for initialization
	void Start () {
		// Stays kinematic until the ObjectiveOk timer has run for more than oktimer seconds.
		GetComponent <Rigidbody> ().isKinematic = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (ObjectiveOk.istimeron) {

			timer += Time.deltaTime;

			if (timer > oktimer) {

				GetComponent <Rigidbody> ().isKinematic = false;

				// Holds the timer just past oktimer so the check keeps passing.
				timer = oktimer + 1;
			}
				
		}
	 
	
	}
}
