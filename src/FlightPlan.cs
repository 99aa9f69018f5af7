using UnityEngine;
using UnityEngine.UI;
public class FlightPlan : MonoBehaviour {
	/// <summary>
	/// Slider reference set in the Inspector.
	/// </summary>
	public Slider myslider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
