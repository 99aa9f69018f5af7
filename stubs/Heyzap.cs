// Stand-in for the Heyzap plug-in: no ad network behind it. Fetching gives an interstitial once
// the SDK is started; show prints it and uses it up.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;
		public static void Start(string publisherId, int flags) { started = true; }
		internal static void Reset() { started = HZInterstitialAd.available = false; }
	}

	public static class HZInterstitialAd
	{
		internal static bool available;
		public static void Fetch() { available = HeyzapAds.started; }
		public static void fetch() { Fetch(); }
		public static bool IsAvailable() { return available; }

		public static void show()
		{
			if (!available) return;
			available = false;
			Host.Print("Ad shown: Heyzap interstitial");
		}
	}
}
