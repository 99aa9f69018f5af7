/*
 * Runs the level-clear sequence at the ExitPrion trigger: entering freezes the player, hides the
 * radar and shows clear text; Update then hides three canvases, shows ads once after 0.8 seconds
 * and the ClearLevel panel after 3. Leaving restarts the timer from zero.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;

public class GameMenuController : MonoBehaviour {
public GameObject ClearLEvel;
	
	public float timer;
	 public bool isClearLeavel;
	public float ClearLevelTimer;
	/// <summary>
	/// Update indexes elements 0 to 2, so at least three are needed.
	/// </summary>
	public GameObject[] canvace;
	public GameObject clearText;

	public static bool ispolicemanstop;

	public GameObject redar;

	/// <summary>
	/// Not reset on exit, so ads show at most once until Start runs again.
	/// </summary>
	public bool isadshow;

	

	// Use this for initialization
	void Start () {
	 // GameObject.Find only returns active objects, so Radar, ClearLevel and ClearText must be
	 // active when Start runs.
	 redar=GameObject.Find("Radar");

		redar.SetActive (true);

		isadshow = false;

	 	ispolicemanstop = false;
		ClearLevelTimer = 2.6f;

		timer = 0;

		isClearLeavel = false;
		ClearLEvel = GameObject.Find ("ClearLevel");
		
		clearText = GameObject.Find ("ClearText");
		
		clearText.SetActive (false);
		
		ClearLEvel.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (isClearLeavel) {
			
			canvace[0].SetActive(false);
			canvace[1].SetActive(false);
			canvace[2].SetActive(false);
			
			timer+=Time.deltaTime;
			
			if(timer>0.8f && !isadshow){
				adShow();
				isadshow = true;
			}
			
			
			
			if(timer>3){
				
				ObjectiveOk.istimeron=false;
				ClearLEvel.SetActive(true);
				
			}
		
	 }
	
}


	void OnTriggerEnter (Collider other) {
		
	
		
		if (other.gameObject.tag == "ExitPrion") {
			
			ispolicemanstop=true;

				redar.SetActive (false);

			AirPlaneButtonController.pressing=false;

			GetComponent <Rigidbody>().isKinematic = true;

			
			
			clearText.SetActive(true);
			
			isClearLeavel=true;
			
			ObjectiveOk.istimeron=false;
	
			
			
}


	}



	void OnTriggerExit(Collider other){
		
		
		if(other.gameObject.tag == "ExitPrion"){
			
			isClearLeavel=true;
			
			clearText.SetActive(false);
			// Restarting at zero delays the ClearLevel panel a further 3 seconds after leaving.
			timer=0;
			
			ObjectiveOk.istimeron=false;
			
		}
		
		
	}

	/// <summary>
	/// Banner first, then only the first ready interstitial network.
	/// </summary>
	void  adShow(){
		
		
		admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
		
		
		if(Advertisement.IsReady()){
			Advertisement.Show();
			
		}
		
		else if(admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
			
		}
		
		else if(HZInterstitialAd.IsAvailable()){
			HZInterstitialAd.fetch();
			HZInterstitialAd.show();
			
		}
		
		else
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
		
		
	}


}
