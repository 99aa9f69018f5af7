// Stand-in for the AdMob plug-in (namespace admob): no ad network behind it. It loads an
// interstitial and shows banners only once initAdmob has given it its ids, prints each
// interstitial it shows and keeps the names of the banners on screen.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize LeftBanner = new AdSize(320, 50);
		public int width, height;
		public AdSize(int width, int height) { this.width = width; this.height = height; }
	}

	public enum AdPosition { MIDDLE_LEFT, BOTTOM_LEFT, BOTTOM_CENTER }

	public class Admob
	{
		static Admob instance;
		bool initialized, ready;
		public readonly HashSet<string> banners = new HashSet<string>();

		public static Admob Instance() { return instance ??= new Admob(); }
		internal static void Reset() { instance = null; }

		public void initAdmob(string bannerId, string interstitialId) { initialized = true; }
		public void loadInterstitial() { ready = initialized; }
		public bool isInterstitialReady() { return ready; }

		public void showInterstitial()
		{
			if (!ready) return;
			ready = false;
			Host.Print("Ad shown: AdMob interstitial");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int margin, string name)
		{
			if (initialized) banners.Add(name);
		}

		public void removeBanner(string name) { banners.Remove(name); }

		public void showNativeBannerRelative(AdSize size, AdPosition position, int margin, string unitId, string name)
		{
			if (initialized) banners.Add(name);
		}

		public void removeNativeBanner(string name) { banners.Remove(name); }
	}
}
