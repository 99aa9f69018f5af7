// Stand-in for the Unity Ads plug-in: no ad network behind it. Ready once initialized with a
// game id; Show prints the video it shows.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		public static void Initialize(string id) { gameId = id; }
		public static bool IsReady() { return gameId != null; }

		public static void Show()
		{
			if (IsReady()) Host.Print("Ad shown: Unity Ads video");
		}
	}
}
