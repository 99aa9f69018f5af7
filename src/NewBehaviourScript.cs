using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
    public Animator anim;
    // Use this for initialization
    void Start () {
        // The Animator stays off until a "car" trigger enters, so the animation starts only on
        // contact.
        anim = GetComponent<Animator>();
        anim.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "car")
        {
            anim.enabled = true;
        }
    }
}
