// Stand-in for the Heyzap ad SDK (namespace Heyzap): no ad network is here, so each call only
// logs what the game asked for.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void start(string publisherId, int options) => Debug.Log("ads: Heyzap start " + publisherId);
		public static void showMediationTestSuite() => Debug.Log("ads: Heyzap mediation test suite");
	}

	public static class HZInterstitialAd
	{
		public static void show() => Debug.Log("ads: Heyzap interstitial");
	}

	public class HZBannerShowOptions
	{
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions showOptions) => Debug.Log("ads: Heyzap banner at " + showOptions.Position);
		public static void hide() => Debug.Log("ads: Heyzap banner hidden");
	}
}
