/*
 * When this object enters a trigger tagged prisonHit, it replaces that trigger with prefab, makes
 * its own Rigidbody kinematic, switches the RCC camera, adds one to AppController.counter, and
 * restarts the timer. Five seconds later, Update changes the camera view and makes the Rigidbody
 * non-kinematic again.
 */
using UnityEngine;

public class QaidiPAkrna : MonoBehaviour {
    public GameObject prefab;
    public float timer;
    public  bool isqaidipakrna;

    // Use this for initialization
    void Start () {
        isqaidipakrna = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (isqaidipakrna)
        {
            timer += Time.deltaTime;
            if(timer > 5)
            {
                ChangeCamera2();
                GetComponent<Rigidbody>().isKinematic = false;
                timer = 6;
            }
        }
	}
    void OnTriggerEnter(Collider hit)
    {
        if(hit.gameObject.tag == "prisonHit")
        {
            Destroy(hit.gameObject);
            Instantiate(prefab, hit.transform.position, hit.transform.rotation);
            GetComponent<Rigidbody>().isKinematic = true;
            ChangeCamera();
            isqaidipakrna = true;
            // TagsAppear uses this counter as an index into nextObject, so each capture activates
            // the next object in that array.
            AppController.counter++;
            timer = 0;
            print("appcontroller : " + AppController.counter);
        }
    }
    public void ChangeCamera()
    {
        
        if (FindObjectOfType<RCC_Camera>())
        {
            FindObjectOfType<RCC_Camera>().changeCamera();
        }
    }
    public void ChangeCamera2()
    {
        if (FindObjectOfType<RCC_Camera>())
        {
            FindObjectOfType<RCC_Camera>().changeCameraView();
        }
    }
}
