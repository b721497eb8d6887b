// Stand-ins for the ad mediation plugin (AdsManager) and the share plugin (SocialNetworks):
// no ad network or phone is here, so each call only logs what the game asked for.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;
	public string admobBannerID, admobIntertitialID, UnityAdsId, HeyzapPublisherID;
	public bool showBannerAtTop;

	public static AdsManager SharedObject() => shared ??= new AdsManager();

	public void Initialize() => Debug.Log("ads: Initialize (AdMob banner " + admobBannerID + (showBannerAtTop ? " at top" : "") +
		", AdMob interstitial " + admobIntertitialID + ", Unity Ads " + UnityAdsId + ", Heyzap " + HeyzapPublisherID + ")");
	public void ShowBanner() => Debug.Log("ads: ShowBanner");
	public void HideBanner() => Debug.Log("ads: HideBanner");
	public void ShowAdmobInterstitial() => Debug.Log("ads: ShowAdmobInterstitial");
	public void HideAdmobInterstitial() => Debug.Log("ads: HideAdmobInterstitial");
	public void ShowChartboostInterstitial() => Debug.Log("ads: ShowChartboostInterstitial");
	public void ShowLeadboltInterstitial() => Debug.Log("ads: ShowLeadboltInterstitial");
	public void ShowHeyzapInterstitial() => Debug.Log("ads: ShowHeyzapInterstitial");
	public void ShowUnityADS() => Debug.Log("ads: ShowUnityADS");
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) => Debug.Log("share: " + title + " " + url);
}
