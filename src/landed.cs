using UnityEngine;
using UnityEngine.EventSystems;
public class landed : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler {
	
		
		/// <summary>
		/// Static, so shared by every instance: true from pointer down until pointer up.
		/// </summary>
		public static bool pressing;
		

	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
	
	}
	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;
	
		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
