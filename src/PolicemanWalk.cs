/*
 * Moves and animates this object from static button flags: holding the airplane button walks it
 * forward at speed units per second with the run animation and sound, and left or right turn it by
 * y degrees per second.
 */
using UnityEngine;

public class PolicemanWalk : MonoBehaviour {
	public GameObject sound;
	public float speed;
	
	public int x;
	public int y;
	public int z;
	public static bool istriggeranim;
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		istriggeranim = false;

	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameMenuController.ispolicemanstop) {

			transform.position += transform.forward * Time.deltaTime * 0;
		}
		// Read before being set below, so the animation follows the button one frame late.
		if (istriggeranim) {
			
			anim.SetTrigger ("run");
			if (!sound.GetComponent<AudioSource>().isPlaying)
				sound.GetComponent<AudioSource>().Play();

		} else {
			anim.SetTrigger("idle");
			sound.GetComponent<AudioSource>().Stop();
		}
		if (AirPlaneButtonController.pressing) {
			

			Debug.Log ("playeing" + sound);
			transform.position += transform.forward * Time.deltaTime * speed;
		istriggeranim=true;
		
		}
		if (!AirPlaneButtonController.pressing) {
			

			istriggeranim=false;
		}
		
		if (left.leftpressing) {
			// With y of 90 at 60 fps, each frame turns 1.5 degrees.
			transform.Rotate (0,y*Time.deltaTime,0);
			if (!sound.GetComponent<AudioSource>().isPlaying)
				sound.GetComponent<AudioSource>().Play();
		}
		
		if(right.rightpressing){
			transform.Rotate (0,-y*Time.deltaTime,0
			                  );
			
		}
		
	}
	
}
