/*
 * Runs a timed splash scene: it starts several ad networks unless ads are unlocked, shows one
 * AdMob interstitial as soon as one is ready, and loads the next scene after six seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;

public class AdInitialization : MonoBehaviour
{

	public static bool SplAdmob = false;

	void Awake ()
	{

		
		// Invoke uses scaled time, so the time scale is reset in case an earlier scene paused it.
		Time.timeScale = 1;
		SplAdmob = false;
		Invoke("ShowNextLevel",6f);
		
		// GetInt returns 0 for a key never saved, so ads start by default.
		if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
		{
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
		admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner,admob.AdPosition.MIDDLE_LEFT,0,"defaultBanner"); 

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();

		
		StartAppWrapper.init(); // Call this before calling StartAppWrapper.loadAd, StartAppWrapper.loadOfferWall or StartAppWrapper.loadOfferWall3D
		StartAppWrapper.loadAd();
		}

	}
	
	void Update ()
	{
		// SplAdmob ends the polling once an interstitial has been shown.
		if (!SplAdmob)
		{
			if (admob.Admob.Instance().isInterstitialReady())
			{
				admob.Admob.Instance().showInterstitial();
				SplAdmob = true;
			}
			else
			{
				admob.Admob.Instance().loadInterstitial();
			}
			
		}
		
	}
	
	void ShowNextLevel ()
	{
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel (Application.loadedLevel + 1);
		
	}
	
	void ShowInterstitial ()
	{
		if (admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();

			SplAdmob = true;
			
		}
		
	}
}
