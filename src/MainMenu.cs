/*
 * Runs a two-panel main menu. Start shows a banner ad and only panel mainmenu[0]. ButtonPressed
 * switches panels, plays the click sound, opens store pages, quits, or toggles the gameplay music.
 * Update forces panel mainmenu[1] while GamePlayController.isnextlevel is set.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GameObject[] mainmenu;
    public GameObject Clicksound;
    public GameObject soundon, soundoff;
    public GameObject gameplaysound;

    void Start () {
admob.Admob.Instance().showBannerRelative(admob.AdSize.LeftBanner, admob.AdPosition.MIDDLE_LEFT, 0, "defaultBanner");
        mainmenu[1].SetActive(false);
        mainmenu[0].SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
	    // This is checked every frame, so while the flag stays true the second panel is shown
	    // again even after a back press.
	    if(GamePlayController.isnextlevel)
        {
            mainmenu[0].SetActive(false);
            mainmenu[1].SetActive(true);
        }
	}

    /// <summary>
    /// Each branch is a separate if that needs an exact string match, so an unmatched string does
    /// nothing. The soundon and soundff branches swap which toggle button is visible.
    /// </summary>
    public void ButtonPressed(string s1)
    {
        if(s1 == "play")
        {
            Clicksound.GetComponent<AudioSource>().Play();
            mainmenu[0].SetActive(false);
            mainmenu[1].SetActive(true);
        }
        if(s1 == "rate")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.prisoncar");
            Clicksound.GetComponent<AudioSource>().Play();
        }
        if(s1 == "more")
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
            Clicksound.GetComponent<AudioSource>().Play();
        }
        if (s1 == "exit")
        {
            Application.Quit();
            Clicksound.GetComponent<AudioSource>().Play();

        }

        if (s1 == "soundon")
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            gameplaysound.GetComponent<AudioSource>().Stop();
        }
        if (s1 == "soundff")
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
            gameplaysound.GetComponent<AudioSource>().Play();
        }
        if(s1 == "back")
        {
            Clicksound.GetComponent<AudioSource>().Play();
            mainmenu[1].SetActive(false);
            mainmenu[0].SetActive(true);
        }

    }
}
