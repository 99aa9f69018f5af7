/*
 * Handles a crash. On level 6 or 9 (LevelSelection.count), a collision with an object named
 * Terrain spawns Prefab at plan or plan2, destroys the terrain after 0.2 seconds, and shows the
 * crash text. One second later, failelevel shows the failed-level panel, hides uiPlane, and shows
 * the Native2 native banner, which PauseMenu.Start removes. It then tries interstitials in turn:
 * Heyzap, then Unity Ads, then AdMob, and falls back to StartApp.
 */
using UnityEngine;







using StartApp;


public class TerrainDestroy : MonoBehaviour {
    public GameObject Prefab;
    public GameObject plan;
    public GameObject plan2;
    public GameObject faiiledLevel,crashText,uiPlane;
    // Use this for initialization
    void Start () {
        crashText.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter(Collision collision)
    {
        // The match is by name, not tag, so only an object named exactly Terrain counts. On other
        // levels the hit is ignored.
        if(collision.gameObject.name == "Terrain")
        {
            if (LevelSelection.count == 6)
            {
                Instantiate(Prefab, plan.transform.position, plan.transform.rotation);
                Destroy(collision.gameObject, 0.2f);
                crashText.SetActive(true);
                // Invoke finds the method by its name string, so renaming failelevel would break
                // the delayed call without a compile error.
                Invoke("failelevel", 1f);
                Debug.Log("hitted"+gameObject.name);
            }
            if (LevelSelection.count == 9)
            {
                Instantiate(Prefab, plan2.transform.position, plan2.transform.rotation);
                Destroy(collision.gameObject, 0.2f);
                crashText.SetActive(true);
                Invoke("failelevel", 1f);
            }
        }
        
    }

    void failelevel()
    {
        faiiledLevel.SetActive(true);
		uiPlane.SetActive(false);
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_LEFT,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native2");


        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.fetch();
            Heyzap.HZInterstitialAd.show();

        }
        else
        {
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
                    StartAppWrapper.loadAd();
                    StartAppWrapper.showAd();
                }
            }
        }
        }
}
