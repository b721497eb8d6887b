/*
 * Static helpers that reach Android Java plugin classes through Unity's JNI bridge to set up, show
 * and hide ads and to start sharing. InitializeAds keeps the plugin instance in static fields that
 * DisplayInmobi and DisplayAdmob reuse, so it must run first. The other methods build their own
 * Java objects on each call.
 */
using UnityEngine;

public class Share : MonoBehaviour {

	/// <summary>
	/// Set only by InitializeAds; until then jObject is null and the Display methods throw.
	/// </summary>
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void InitializeAds(){
		pluginClass = new AndroidJavaClass("com.drasadex.navy.commando.strike.Plugins");
		jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call ("initializeAdMob","YOUR_ADMOB_PUBLISHER_ID");
	}

	public static void DisplayInmobi(){
		jObject.Call ("hideAdMob");
		jObject.Call ("showInMobi");
	}

	public static void DisplayAdmob(){
		jObject.Call ("showAdMob");
	}

	public static void share(){
		// These locals shadow the static fields, so share needs no prior InitializeAds and leaves
		// those fields untouched.
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.drasadex.navy.commando.strike.Plugins");
		AndroidJavaObject jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("ShareOnClick");
	}

	public static void leadBoltInstertitial(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		// The wrapper is built with the current activity; using disposes it after loadAd, then the
		// activity and class references are released.
		using (AndroidJavaObject leadBolt = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity", jo))
		{
			leadBolt.Call("loadAd", "YOUR_LEADBOLT_INTERSTITIAL_AD_CODE"); //pass the ad code 
		}
		jo.Dispose();
		jc.Dispose();
	}

	public static void leadBoltWall(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		using (AndroidJavaObject leadBolt = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity", jo))
		{
			leadBolt.Call("loadAd", "YOUR_LEADBOLT_WALL_AD_CODE"); //pass the ad code 
		}
		jo.Dispose();
		jc.Dispose();
	}

	public static void ShowAdmob(){
		// Uses a different plugin package than InitializeAds, and initializes then shows in the
		// same call.
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.drasadex.the.city.war.Plugins");
		AndroidJavaObject jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("initializeAdMob", "YOUR_ADMOB_PUBLISHER_ID_CITY_WAR");
		jObject.Call("showAdMob");
	}
}
