/*
 * Pointer down sets a static flag and pointer up clears it; the plane reads this flag each frame
 * to climb.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AirPlaneButtonController : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

	public static bool pressing;
	public void OnPointerDown(PointerEventData eventData)
	{
		 pressing = true;
		print ("pressing");
	}
	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
