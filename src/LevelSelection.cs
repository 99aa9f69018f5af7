/*
 * Serves the level-select screen. A button label from "1" to "15" maps to a zero-based static
 * count, which gameplay scripts read after the next scene loads. Each press plays a click sound
 * and shows a loading object. It then schedules the ads after 0.5 s and the GamePlay scene load
 * after 6.2 s, or 4.2 s for levels 14 and 15. Invoke finds methods by their name string, so
 * renaming showAds or loadingGreenView means updating those strings.
 */
using UnityEngine;
using admob;

public class LevelSelection : MonoBehaviour {
	public  GameObject Clicksound;
	public GameObject loadingObject;

	/// <summary>
	/// Zero-based level index, 0 before any button is pressed; being static, it survives the load
	/// into GamePlay.
	/// </summary>
	public static int count;
	// Use this for initialization
	void Start () {
		// Invoke delays run on scaled time, so a zero time scale carried over from a paused game
		// would stop the scheduled load from ever firing.
		Time.timeScale = 1;
		// Hidden until a level button is pressed.
		loadingObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Labels are one-based and count is zero-based; for example, "1" gives 0 and "15" gives 14. An
	/// unmatched label does nothing.
	/// </summary>
	public void onpressedbutton(string s)
	{
		if (s == "1") {
			count = 0;
			Clicksound.GetComponent<AudioSource>().Play();
			Invoke ("loadingGreenView", 6.2f);
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
		}
		if (s == "2") {
			count = 1;
			Clicksound.GetComponent<AudioSource>().Play();
			Invoke ("loadingGreenView", 6.2f);
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
		}
		if (s == "3") {
			count = 2;
			Clicksound.GetComponent<AudioSource>().Play();
			Invoke ("loadingGreenView", 6.2f);
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
		}
		if (s == "4") {
			count = 3;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "5") {
			count = 4;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "6") {
			count = 5;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "7") {
			count = 6;
			Debug.Log("yor count ="+count);
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "8") {
			count = 7;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "9") {
			count = 8;
			Clicksound.GetComponent<AudioSource>().Play();
			Invoke ("loadingGreenView", 6.2f);
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
		}
		if (s == "10") {
			count = 9;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "11") {
			count = 10;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "12") {
			count = 11;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "13") {
			count = 12;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 6.2f);

		}
		if (s == "14") {
			count = 13;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			// The last two levels use a shorter loading delay of 4.2 s instead of 6.2 s.
			Invoke ("loadingGreenView", 4.2f);

		}
		if (s == "15") {
			count = 14;
			Clicksound.GetComponent<AudioSource>().Play();
			loadingObject.SetActive (true);
			Invoke("showAds",0.5f);
			Invoke ("loadingGreenView", 4.2f);
		}
	}
	/// <summary>
	/// Shows a 600×350 native banner at the bottom center, shows the current interstitial, and then
	/// requests another interstitial so one can be ready for the next call.
	/// </summary>
	void showAds(){
		Admob.Instance().showNativeBannerRelative(new AdSize(600,350), AdPosition.BOTTOM_CENTER, 0,"ca-app-pub-0000000000000000/0000000000","Native3");
		Admob.Instance().showInterstitial();
		Admob.Instance().loadInterstitial();
	}

	void loadingGreenView(){
		// Loads by scene name, so a scene called "GamePlay" must be in the build settings.
		Application.LoadLevel("GamePlay");
	}

}
