using UnityEngine;

public class ArrowPointing : MonoBehaviour {
	
	public Transform target;
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// Looks up the exit by tag every frame; this throws if no object has that tag.
		target = GameObject.FindGameObjectWithTag ("ExitPrion").transform;
		
		transform.LookAt (target);
		
	}
}
