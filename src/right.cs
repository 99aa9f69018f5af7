using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class right : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    /// <summary>
    /// The static flag is shared by every right button and holds true from pointer-down until
    /// pointer-up.
    /// </summary>
    public static bool rightpressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        rightpressing = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        rightpressing = false;
    }
}
