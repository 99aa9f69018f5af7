/*
 * Each frame, sets which camera object and which of three canvases are active, based on the level
 * index in LevelSelection.count. The canvases switch only while ObjectiveOk.istimeron is true.
 * Level 0 shows canvaces[2], levels 6 and 9 show canvaces[1], and the other levels up to 8 show
 * canvaces[0]. Because this runs in Update, it reapplies the same state every frame while the
 * condition holds.
 */
using UnityEngine;

public class LevelCamControiller : MonoBehaviour {
	public GameObject cam;
	/// <summary>
	/// Must hold at least three entries, since indexes 0–2 are used directly.
	/// </summary>
	public GameObject[] canvaces ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Level 0 turns cam off and shows only the third canvas.
		if (LevelSelection.count == 0) {
			cam.SetActive(false);
			if (ObjectiveOk.istimeron == true) {
				canvaces [0].SetActive (false);
				canvaces [1].SetActive (false);
				canvaces [2].SetActive (true);
			}
		}
		if (LevelSelection.count == 1) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		if (LevelSelection.count == 2) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		if (LevelSelection.count == 3) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		// Unlike the other levels, count 4 turns cam on only once the timer flag is set.
		if (LevelSelection.count == 4) {
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				cam.SetActive(true);
				canvaces [2].SetActive (false);
			}
		}
		if (LevelSelection.count == 5) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		// Levels 6 and 9 turn cam off and show canvaces[1]; GamePlayController also re-enables
		// planecanvas on resume for these two.
		if (LevelSelection.count == 6) {
			cam.SetActive(false);
			if (ObjectiveOk.istimeron == true) {
				canvaces [0].SetActive (false);
				canvaces [1].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		if (LevelSelection.count == 7) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		if (LevelSelection.count == 8) {
			cam.SetActive(true);
			if (ObjectiveOk.istimeron == true) {
				canvaces [1].SetActive (false);
				canvaces [0].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
		// No branch matches count 10 or above, so those levels leave cam and the canvases as they
		// are.
		if (LevelSelection.count == 9) {
			cam.SetActive(false);
			if (ObjectiveOk.istimeron == true) {
				canvaces [0].SetActive (false);
				canvaces [1].SetActive (true);
				canvaces [2].SetActive (false);
			}
		}
	}
}
