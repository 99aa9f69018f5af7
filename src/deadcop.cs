/*
 * Once AppController.iscoplevelfailed is set, every frame stops the level timer, hides the first
 * three canvases, and schedules failelevel, which shows the level-failed panel two seconds later.
 */
using UnityEngine;

public class deadcop : MonoBehaviour {
    public GameObject  levelfailed;
    public GameObject[] canvaces;
	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	    if(AppController.iscoplevelfailed)
        {
            ObjectiveOk.istimeron = false;
            Invoke("failelevel", 2f);
            canvaces[0].SetActive(false);
            canvaces[1].SetActive(false);
            canvaces[2].SetActive(false);
        }
	}
    void failelevel()
    {
        levelfailed.SetActive(true);
    }
}
