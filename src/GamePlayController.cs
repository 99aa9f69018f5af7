/*
 * Runs the in-game pause and end-of-level buttons. A single string-keyed handler can resume play,
 * switch the vehicle steering mode in RCC_Settings, record a cleared level in PlayerPrefs, reload
 * the current scene, or go back to the menu. It reads the static LevelSelection.count, set on the
 * level-select screen, to know which level is running. Each branch that leaves the scene or
 * resumes play sets Time.timeScale back to 1, so the game does not stay frozen.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class GamePlayController : MonoBehaviour {
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it and only the "next" branch
	/// sets it to true.
	/// </summary>
	public static bool isnextlevel;
	public GameObject pausemenu;
	public GameObject canvaces;
	public GameObject planecanvas;
	// Use this for initialization
	void Start () {
		
		// Cleared on every gameplay start because a static value would otherwise carry over from
		// the previous run.
		isnextlevel = false;
		Admob.Instance().removeBanner("defaultBanner");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each button passes a fixed string; the strings differ, so one call runs at most one branch,
	/// and an unknown string does nothing.
	/// </summary>
	public void ButtonPressed(string s){
		if (s == "resume") {
			// For count 6 and 9 the extra planecanvas is restored too; these are the same levels
			// where LevelCamControiller shows canvaces[1] instead of canvaces[0].
			if (LevelSelection.count == 6) {
				planecanvas.SetActive(true);
			}
			if (LevelSelection.count == 9) {
				planecanvas.SetActive(true);
			}
			canvaces.SetActive (true);
			Time.timeScale = 1;
			pausemenu.SetActive (false);
			Admob.Instance().removeBanner("defaultBanner");
			 

		}
		if (s == "steering") {
			// The two RCC flags are always written as a pair, so only one steering input is on at
			// a time.
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		}
		if (s == "tilt") {
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (s == "LftRigjtBtns") {
			// With both flags false, steering falls back to the on-screen left/right buttons this
			// option is labelled for.
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (s == "next") {
			isnextlevel = true;
			Time.timeScale = 1;
			// Level index N stores key "clearN+1" with value N+1; for example, count 4 writes
			// "clear5" = 5. A count above 14 writes nothing. Save flushes each write to disk.
			if (LevelSelection.count == 0) {
				PlayerPrefs.SetInt("clear1",1);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 1) {
				PlayerPrefs.SetInt("clear2",2);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 2) {
				PlayerPrefs.SetInt("clear3",3);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 3) {
				PlayerPrefs.SetInt("clear4",4);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 4) {
				PlayerPrefs.SetInt("clear5",5);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 5) {
				PlayerPrefs.SetInt("clear6",6);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 6) {
				PlayerPrefs.SetInt("clear7",7);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 7) {
				PlayerPrefs.SetInt("clear8",8);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 8) {
				PlayerPrefs.SetInt("clear9",9);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 9) {
				PlayerPrefs.SetInt("clear10",10);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 10) {
				PlayerPrefs.SetInt("clear11",11);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 11) {
				PlayerPrefs.SetInt("clear12",12);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 12) {
				PlayerPrefs.SetInt("clear13",13);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 13) {
				PlayerPrefs.SetInt("clear14",14);
				PlayerPrefs.Save();
			}
			if (LevelSelection.count == 14) {
				PlayerPrefs.SetInt("clear15",15);
				PlayerPrefs.Save();
			}
			Application.LoadLevel("Mainmenu");
			Admob.Instance().removeBanner("defaultBanner");
			
		}
		if (s == "reply") {
			canvaces.SetActive (true);
			Time.timeScale = 1;
			Admob.Instance().removeBanner("defaultBanner");
			// Reloads the scene by its current build index, which restarts the same level.
			Application.LoadLevel(Application.loadedLevel);
		}
		if (s == "menu") {
			Time.timeScale=1;
			Admob.Instance().removeBanner("defaultBanner");
			// Build index 0 is the first scene in the build list.
			Application.LoadLevel(0);
		}
	}
}
