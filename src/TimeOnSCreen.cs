/*
 * Runs the level countdown. Start picks a starting time from LevelSelection.count. Update lowers
 * it while ObjectiveOk.istimeron is set and shows the whole seconds in mytext. Once it goes
 * negative, Update ends the level as failed and shows ads one time.
 */
using UnityEngine;
using UnityEngine.UI;



using StartApp;



public class TimeOnSCreen : MonoBehaviour {
    public GameObject levelfailed;
    /// <summary>
    /// This is static, so every instance shares the value and it outlasts scene loads until Start
    /// sets it again. A count outside 0 to 9 keeps the previous value.
    /// </summary>
    public static float timer;
    public int changetimer;
    public Text mytext;
    bool ishowad;
    public GameObject canvas;
    public GameObject buttoon;
    // Use this for initialization
    void Start () {
        ishowad = false;
        // Starting seconds by level: 0 and 4 and 6 get 160, 1 gets 120, 2 and 3 get 140, 5 gets
        // 150, 7 gets 180, 8 gets 200, and 9 gets 220.
        if (LevelSelection.count == 0)
        {
            timer = 160;
        }
        if (LevelSelection.count == 1)
        {
            timer = 120;
        }
        if (LevelSelection.count == 2)
        {
            timer = 140;
        }
        if (LevelSelection.count == 3)
        {
            timer = 140;
        }
        if (LevelSelection.count == 4)
        {
            timer = 160;
        }
        if (LevelSelection.count == 5)
        {
            timer = 150;
        }
        if (LevelSelection.count == 6)
        {
            timer = 160;
        }
        if (LevelSelection.count == 7)
        {
            timer = 180;
        }
        if (LevelSelection.count == 8)
        {
            timer = 200;
        }
        if (LevelSelection.count == 9)
        {
            timer = 220;
        }
    }

    // Update is called once per frame
    void Update () {
        if (ObjectiveOk.istimeron)
        {
            timer -= Time.deltaTime;
            
        }
        // The cast truncates toward zero, so a timer of -0.5 shows 0. Failure only fires once the
        // timer reaches -1, about a second after the display first shows 0.
        changetimer = (int)timer;
        mytext.text = changetimer.ToString();
        if (changetimer< 0)
        {
            buttoon.SetActive(false);
            ObjectiveOk.istimeron = false;
            levelfailed.SetActive(true);
            canvas.SetActive(false);
            // The ishowad flag limits the ads to one showing, while the failure UI above is
            // applied again every frame. Heyzap sits outside the else chain, so Unity Ads or a
            // later fallback is still tried after it.
            if (!ishowad)
            {
                admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.fetch();
                    Heyzap.HZInterstitialAd.show();

                }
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
                ishowad = true;
            }
        }
    }
}
