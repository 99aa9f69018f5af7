using UnityEngine;

public class camfalse : MonoBehaviour {
    public int nunber;
	// Use this for initialization
	void Start () {
        // The nunber field gives the lifetime in whole seconds.
        Destroy(gameObject, nunber);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
