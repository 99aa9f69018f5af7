/*
 * Start removes the Native2 and Native3 native banners and hides the pause panel. pauseMenu hides
 * the gameplay canvas, and also planecanvas when LevelSelection.count is 6 or 9. It then shows the
 * pause panel, slows time, and shows a banner. After that it tries interstitials in turn: Unity
 * Ads, then AdMob, then Heyzap, and falls back to StartApp.
 */
using UnityEngine;


using StartApp;

public class PauseMenu : MonoBehaviour {

    public GameObject pausemenu;
    public  GameObject canvaces;
    public GameObject planecanvas;
	// Use this for initialization
	void Start () {
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        pausemenu.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    
   public  void pauseMenu()
    {
       if(LevelSelection.count == 6 )
        {
            planecanvas.SetActive(false);
        }
         if( LevelSelection.count == 9)
        {
            planecanvas.SetActive(false);
        }
        canvaces.SetActive(false);
        pausemenu.SetActive(true);
        // Using 0.002 rather than 0 scales Time.deltaTime down about 500 times, so gameplay slows
        // to a near stop instead of freezing.
        Time.timeScale = 0.002f;
        admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");


        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();

        }

        else
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {

                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.fetch();
                    Heyzap.HZInterstitialAd.show();

                }
                else
                {
                    StartAppWrapper.loadAd();
                    StartAppWrapper.showAd();
                }





            }
        }

    }
}
