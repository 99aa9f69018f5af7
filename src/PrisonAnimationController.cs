/*
 * While nPickupPriso.isprisonpickup is true, the prisoner's Animator runs and it moves along local
 * z at speed units per second. Otherwise it stands still. When a car-tagged object hits it, the
 * prisoner is destroyed and ObjectiveOk.istimeron is set, which starts the TimeOnSCreen countdown.
 */
using UnityEngine;

public class PrisonAnimationController : MonoBehaviour {
    public Animator anim;
    public int speed;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        anim.enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (nPickupPriso.isprisonpickup)
        {
            anim.enabled = true;
            transform.Translate(0f, 0f, speed * Time.deltaTime);
        }
        else
        {
            anim.enabled = false;
            transform.Translate(0f, 0f, 0 * Time.deltaTime);
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "car")
        {
            Destroy(gameObject);
            ObjectiveOk.istimeron = true;
        }
    }
}
