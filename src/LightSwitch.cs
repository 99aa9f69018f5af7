/*
 * Makes the lights object flicker. The timer counts down from delaytimer, and each time it drops
 * below zero the lights switch off for one frame and the timer restarts.
 */
using UnityEngine;

public class LightSwitch : MonoBehaviour {

    public GameObject lights;
    public float timer, delaytimer;
    // Use this for initialization
    void Start () {
        timer = delaytimer;
	}
	
	// Update is called once per frame
	void Update () {
        timer -= Time.deltaTime;
        if (timer < 0)
        {
            lights.SetActive(false);
            timer = delaytimer;
        }
        else if (timer > 0)
        {
            lights.SetActive(true);
        }
    }

    void lihtr()
    {
        lights.SetActive(false);
    }
}
