using UnityEngine;

public class copdeath : MonoBehaviour {
    public GameObject copedeatht;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter(Collision hit)
    {
        if(hit.gameObject.tag == "car")
        {
            // The short delay before removal lets the death prefab spawn at the same pose.
            Destroy(gameObject, 0.03f);
            Instantiate(copedeatht, transform.position, transform.rotation);
            AppController.iscoplevelfailed = true;
        }
    }
}
