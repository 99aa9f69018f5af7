using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "car")
        {
            // Removed 0.4 seconds after the car passes through.
            Destroy(gameObject, 0.4f);
        }
    }
}
