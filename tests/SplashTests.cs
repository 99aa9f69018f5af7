using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
	public SplashTests()
	{
		Host.Reset();
		Host.AddScene("Splash", () => new GameObject("Splash").AddComponent<AdInitialization>());
		Host.AddScene("Mainmenu", () => { });
		Time.timeScale = 0;
		Application.LoadLevel(0);
	}

	int AdsShown { get { return Host.Output.Count(l => l.StartsWith("Ad shown")); } }

	[Fact]
	public void SplashStartsTheAdsAndMovesOnAfterSixSeconds()
	{
		Host.Run(6f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "defaultBanner" }, admob.Admob.Instance().banners);
		Assert.True(UnityEngine.Advertisements.Advertisement.IsReady());
		Assert.True(Heyzap.HZInterstitialAd.IsAvailable());
		Assert.Equal(new[] { "Ad shown: AdMob interstitial" }, Host.Output);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PurchasedAdRemovalStartsNoAdsButStillMovesOn()
	{
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Host.Run(6.2f);
		Assert.Empty(admob.Admob.Instance().banners);
		Assert.False(UnityEngine.Advertisements.Advertisement.IsReady());
		Assert.Equal(0, AdsShown);
		Assert.Equal(1, Application.loadedLevel);
	}
}
