using UnityEngine;

public class animplay : MonoBehaviour {
   private Animator anim;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// The door stays open while the car is inside the trigger and closes when it leaves.
    /// </summary>
    void OnTriggerStay(Collider hit)
    {
        if (hit.gameObject.tag == "car")
        {
            anim.SetBool("open", true);
        }
    }
  
    void OnTriggerExit(Collider hit)
    {
        if (hit.gameObject.tag == "car")
        {
            anim.SetBool("open", false);
        }
    }

}
