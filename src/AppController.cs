using UnityEngine;

public class AppController : MonoBehaviour {

	public static int counter;
	

	public static bool iscoplevelfailed;



	// Use this for initialization
	void Start () {
		// Static state is reset when a scene starts, so nothing carries over from earlier play.
		counter = 0;

		iscoplevelfailed=false;
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}

}
