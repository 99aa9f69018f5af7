/*
 * Moves the plane each frame from UI input: a slider acts as throttle, static button flags climb,
 * descend or turn it, and hitting an object tagged "build" marks a crash.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyRoads3D;  


public class AirPlanSpeed : MonoBehaviour {

	public Slider myslider;
	public Rigidbody rb;
	public float speed;
	public float flightspeed;
	public float maxSpeed;

	public bool isplanecrach;

	public int x;
	public int y;
	public int z;

	public float upWordspeed;
	// Use this for initialization
	void Start () {
		isplanecrach = false;

		rb = GetComponent<Rigidbody> ();

	}
	// Update is called once per frame
	void Update () {

		// Exactly 10 matches neither branch, so speed and gravity keep their last state.
		if (myslider.value > 10) 
		{

			// Speed grows one unit per second, so after 3 s of throttle it is 3.
			speed += Time.deltaTime;

			transform.Translate (0f, 0f, speed*Time.deltaTime);
			// Gravity goes off once speed passes the cap, and comes back when the slider drops
			// below 10 or landing is pressed.
			if (speed > maxSpeed) {
				rb.useGravity = false;

				speed = maxSpeed;
			}

		} 
		if (myslider.value < 10) {
			rb.useGravity = true;
			transform.Translate (0f, 0f, speed*Time.deltaTime);
			speed = 0;

		}
		if (AirPlaneButtonController.pressing) {
			transform.Translate (0f, upWordspeed * Time.deltaTime, 0f);
			if (speed > maxSpeed) {
				
				speed = maxSpeed;
			}
		}


		if (landed.pressing) {
			GetComponent<Rigidbody> ().useGravity = true;
			GetComponent<Rigidbody> ().isKinematic = false;

			transform.position += -transform.up * Time.deltaTime * flightspeed;
		}
		if (left.leftpressing) {
			transform.Rotate (0f, y * Time.deltaTime, 0f);
		} if (right.rightpressing) {
			transform.Rotate (0f, -y * Time.deltaTime, 0f);
		}
	}

	void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "build") {
			isplanecrach = true;
			Debug.Log ("collided..............");
		}

	}


}
