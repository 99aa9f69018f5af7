using UnityEngine;

[System.Serializable]
public class flightcontroler : MonoBehaviour{

  public float speed = 1;     // flight speed
  public float boostSpeed = 1.5f;  // boosted flight speed
  public float rollRate = 1;    // roll effect
  public float elevatorRate = 1; // forward and up effect
  public float rudderRate = 1;  // yaw and sideway effect
  public float lift = 1.2f;    // lift effect
  public float gravity = 1;    // push back toward horizon

  public Transform tracktrigger;
  public Transform explosionPrefab;
  public GameObject planeModel;

  /// <param name="trackTrigger">
  /// A <see cref="Collider"/>
  /// </param>
  public virtual void  OnTriggerExit(Collider trackTrigger)
  {
    // Only planeModel is destroyed, not the object this script sits on.
    Destroy(planeModel);
  }

  // Update is called once per frame
  public virtual void  Update()
  {
    transform.Translate(0, 0, speed * Time.deltaTime); //forward
    if (Input.GetButton("Boost"))
    {
      // Boost adds to the base move, so the total is speed * (1 + boostSpeed). With the defaults
      // that is 2.5 units per second.
      transform.Translate(0, 0, boostSpeed * speed * Time.deltaTime); //boostforward
    }
    
    if (Input.GetButton("Rollright"))
    {
      // Rates are degrees per second because of deltaTime. If both roll buttons are held, right
      // wins.
      transform.Rotate(0, 0, -1 * rollRate * Time.deltaTime); // roll right (dolly in)
    }
    else
    {
      if (Input.GetButton("Rollleft"))
      {
        transform.Rotate(0, 0, rollRate * Time.deltaTime); // roll left (dolly out)
      }
    }
    if (Input.GetButton("Rise"))
    {
      transform.Rotate(-1 * elevatorRate * Time.deltaTime, 0, 0); // pitch up (pan right)
    }
    else
    {
      if (Input.GetButton("Dive"))
      {
        transform.Rotate(elevatorRate * Time.deltaTime, 0, 0); // pitch down (pan left)
      }
    }
    if (Input.GetButton("Rudderright"))
    {
      // Yawing also applies a small opposite roll of 0.07 degrees per second.
      transform.Rotate(0, rudderRate * Time.deltaTime, -0.07f * Time.deltaTime); // yaw right (tilt left)
    }
    else
    {
      if (Input.GetButton("Rudderleft"))
      {
        transform.Rotate(0, rudderRate * -1 * Time.deltaTime, 0.07f * Time.deltaTime); // yaw left (tilt right)
      }
    }
  }
}
