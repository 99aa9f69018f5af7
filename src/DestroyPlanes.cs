/*
 * On player contact during level 6 or 9, spawns a prefab at a placed plane, removes the player and
 * shows crash text; a second later it shows the failed-level panel and one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;

public class DestroyPlanes : MonoBehaviour {
	public GameObject Prefab;
	public GameObject plan;
	public GameObject plan2;
	public GameObject faiiledLevel;
	public GameObject crashText;
	public GameObject uiPlane;


	// Use this for initialization
	void Start () {

		crashText.SetActive (false);
		 
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider hit){

		if (hit.gameObject.tag == "Player")
		{

			// Only counts 6 and 9 crash, at plan or plan2; any other count leaves the player
			// untouched.
			if(LevelSelection.count==6){
				
				Instantiate(Prefab,plan.transform.position,plan.transform.rotation);
				Destroy(hit.gameObject);
				crashText.SetActive(true);
				// The delay lets the crash text show first; Invoke finds the method by this string
				// name.
				Invoke("failelevel", 1f);
				
			}
			
			if (LevelSelection.count == 9) {
				Instantiate(Prefab,plan2.transform.position,plan2.transform.rotation);
				Destroy(hit.gameObject);
				crashText.SetActive(true);
				Invoke("failelevel", 1f);
			}


		}
	}

	void failelevel(){
		
		faiiledLevel.SetActive(true);			
		uiPlane.SetActive (false);
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-0000000000000000/0000000000", "Native2");	
		
		
		// Only the first network reporting ready shows; the last branch loads and shows unchecked.
		if(HZInterstitialAd.IsAvailable()){
			HZInterstitialAd.fetch();
			HZInterstitialAd.show();
			
		}
		
		else if(Advertisement.IsReady()){
			
			Advertisement.Show();
			
		} else if(admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
			
		}
		
		else
		{
			StartApp.StartAppWrapper.loadAd();
			StartApp.StartAppWrapper.showAd();
		}
		
		
	}

}
