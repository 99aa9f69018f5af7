using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class left : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    /// <summary>
    /// The static flag is shared by every left button and holds true from pointer-down until
    /// pointer-up.
    /// </summary>
    public static bool leftpressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        leftpressing = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        leftpressing = false;
    }

        // Use this for initialization
        void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
