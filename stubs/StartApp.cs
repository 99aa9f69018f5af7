// Stand-in for the StartApp plug-in: no ad network behind it. An ad loads once init has run;
// showAd prints the loaded ad and uses it up.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool initialized, loaded;
		internal static void Reset() { initialized = loaded = false; }
		public static void init() { initialized = true; }
		public static void loadAd() { loaded = initialized; }

		public static void showAd()
		{
			if (!loaded) return;
			loaded = false;
			Host.Print("Ad shown: StartApp ad");
		}
	}
}
