/*
 * Sets up ad mediation. Start starts Heyzap, fills the shared AdsManager with its IDs and a top
 * banner position, then calls Initialize. Each public method takes no arguments and forwards one
 * show, hide or test-suite request either straight to the Heyzap API or to the shared AdsManager.
 */
using UnityEngine;
using Heyzap;

public class MediationADS : MonoBehaviour {

	private AdsManager manager;
	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		manager = AdsManager.SharedObject();
		manager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
		manager.showBannerAtTop = true;
		manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		manager.UnityAdsId = "YOUR_UNITY_ADS_ID";
		manager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
		// Called last, after every ID and the banner position have been set on the manager.
		manager.Initialize();
	}

	void Update () {
	
	}

	public void MediationAD(){
		HeyzapAds.showMediationTestSuite();
	}
	public void InterstitialAD(){
		HZInterstitialAd.show ();
	}

	public void Mediationbanner(){
		HZBannerShowOptions options = new HZBannerShowOptions ();
		// Heyzap takes the banner position as a string.
		options.Position = "top";
		HZBannerAd.ShowWithOptions (options);
	}

	public void HideMediationbanner(){
		HZBannerAd.hide ();
	}
	public void AdmobInterstital(){
		AdsManager.SharedObject().ShowAdmobInterstitial();
	}
	public void HideAdmobInterstitial(){
		AdsManager.SharedObject().HideAdmobInterstitial();
	}
	public void Admobbanner(){

		AdsManager.SharedObject ().ShowBanner ();
	}

	public void HideAdmobbanner(){
		AdsManager.SharedObject().HideBanner();
	}
	public void ChartboostInterstital(){
		AdsManager.SharedObject().ShowChartboostInterstitial();
	}
	public void LeadboltInterstital(){
		AdsManager.SharedObject().ShowLeadboltInterstitial();
	}
	public void HeyzapInterstital(){
		AdsManager.SharedObject().ShowHeyzapInterstitial();
	}

	public void unityAd(){
		AdsManager.SharedObject().ShowUnityADS();
	}
}
