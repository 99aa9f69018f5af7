using UnityEngine;

/// <summary>
/// The prisoners' pick-up point: once the car enters it, every prisoner walks to the car.
/// </summary>
public class nPickupPriso : MonoBehaviour {
    public static bool isprisonpickup;

    // Use this for initialization
    void Start () {
        isprisonpickup = false;
    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "car")
        {
            isprisonpickup = true;
        }
    }
}
