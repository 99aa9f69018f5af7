using UnityEngine;

public class Rotate : MonoBehaviour {
    public int x, y, z;
   public static int speed = 20;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // speed is static, so changing it affects every Rotate object at once.
        transform.Rotate(x * Time.deltaTime * speed, y * Time.deltaTime * speed, z * Time.deltaTime * speed);
    }
}
