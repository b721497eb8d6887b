/*
 * Drives the splash (level 0) and the menu (level 1) through Game.Start and screen taps, then
 * checks the host log, PlayerPrefs, AudioListener and Host.Quitted. The final test skips loading a
 * level and calls the static Share methods directly, comparing the exact sequence of bridge calls
 * they log.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The host writes this line when the menu level loads, so its presence shows whether the
	/// splash handed over.
	/// </summary>
	const string MenuLoaded = "level 1 \"Menu\" loaded";

	[Fact]
	public void SplashOpensTheMenuAfterTwoSecondsOrAtOnceOnATapAndEscapeQuits()
	{
		Game.Start(0);
		// The menu line is absent at 1.9 s and present by 2.1 s, so the splash waits two seconds.
		Host.Run(1.9f);
		Assert.DoesNotContain(MenuLoaded, Host.Log);
		Host.Run(0.2f);
		Assert.Contains(MenuLoaded, Host.Log);

		Game.Start(0);
		Host.Tap(10, 10);
		Assert.Contains(MenuLoaded, Host.Log);

		// Each Game.Start resets the host, so the three splash cases never see each other's log or
		// quit state.
		Game.Start(0);
		Host.Key(KeyCode.Escape);
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void FirstLaunchStoresSoundAndMusicOnAndTheirButtonsToggleThem()
	{
		Game.Start(1);
		// On the first frame, with nothing stored yet, both preferences are written as the string
		// "True".
		Host.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

		// The tap at 182, 536 flips only the sound preference. The tap at 316, 536 flips music and
		// pauses or resumes the AudioListener along with it.
		Host.Tap(182, 536);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Host.Tap(182, 536);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

		Host.Tap(316, 536);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.True(AudioListener.pause);
		Host.Tap(316, 536);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.False(AudioListener.pause);

		// Launched with music saved off, the listener starts muted; the music button unmutes it.
		Game.Start(1);
		// The preference is written after loading but before the first frame, so the menu reads
		// "False" on its first update.
		PlayerPrefs.SetString("MusicOn", "False");
		Host.Frame();
		Host.Tap(316, 536);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void PlayStartsTheActivityIndicatorAndLoadsGamePlay()
	{
		Game.Start(1);
		Host.Tap(1126, 643);
		Assert.Contains("activity indicator: Large", Host.Log);
		Assert.Contains("level 2 \"GamePlay\" loaded", Host.Log);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseNoClosesItAndWhoseYesQuits()
	{
		Game.Start(1);
		Host.Key(KeyCode.Escape);
		Assert.True(Mainmeu.isQuit);
		// Opening the quit dialog also shows one ad. The tap at 812, 414 closes the dialog, and
		// the tap at 492, 414 quits.
		Assert.Equal(1, Game.Count("ads: ShowUnityADS"));
		Host.Tap(812, 414);
		Assert.False(Mainmeu.isQuit);
		Assert.False(Host.Quitted);

		Host.Key(KeyCode.Escape);
		Host.Tap(492, 414);
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void MoreGamesOpensTheStorePageAndShareHandsOnTitleAndLink()
	{
		Game.Start(1);
		Host.Tap(128, 650);
		Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Example+Studio", Host.Log);
		Host.Tap(384, 650);
		Assert.Contains("share: Navy Gunship Commando Strike https://play.google.com/store/apps/developer?id=Example+Studio", Host.Log);
	}

	[Fact]
	public void MediationAdsStartsHeyzapAndGivesTheManagerItsIdsBeforeInitialising()
	{
		Game.Start(1);
		Host.Frame();
		// IndexOf returns -1 for a missing line, so InRange fails when either line is absent or
		// when the start comes after Initialize.
		int started = Host.Log.IndexOf("ads: Heyzap start YOUR_HEYZAP_PUBLISHER_ID");
		int initialised = Host.Log.IndexOf("ads: Initialize (AdMob banner YOUR_ADMOB_BANNER_ID at top, AdMob interstitial " +
			"YOUR_ADMOB_INTERSTITIAL_ID, Unity Ads YOUR_UNITY_ADS_ID, Heyzap YOUR_HEYZAP_PUBLISHER_ID)");
		Assert.InRange(started, 0, initialised - 1);
	}

	[Fact]
	public void EachPhonePluginCallReachesTheJavaBridge()
	{
		// Only the host is reset and no level loads, so the log holds nothing but these calls'
		// bridge lines.
		Host.Reset();
		Share.InitializeAds();
		Share.DisplayInmobi();
		Share.DisplayAdmob();
		Share.share();
		Share.leadBoltInstertitial();
		Share.leadBoltWall();
		Share.ShowAdmob();
		const string plugins = "java: com.drasadex.navy.commando.strike.Plugins.instance()";
		const string activity = "java: com.unity3d.player.UnityPlayer.currentActivity";
		const string leadBolt = "java: new com.unity.wrapper.LeadBoltUnity(com.unity3d.player.UnityPlayer.currentActivity)";
		// The full list fixes count and order. The first call fetches the plugin instance once,
		// and the next two display calls log no fetch of their own. Share fetches the instance
		// again. Each ad-load call reads the current activity and builds a new wrapper. The last
		// call uses a different package.
		Assert.Equal(new[] {
			plugins, plugins + ".initializeAdMob(YOUR_ADMOB_PUBLISHER_ID)", plugins + ".hideAdMob()", plugins + ".showInMobi()",
			plugins + ".showAdMob()", plugins, plugins + ".ShareOnClick()",
			activity, leadBolt, "java: com.unity.wrapper.LeadBoltUnity.loadAd(YOUR_LEADBOLT_INTERSTITIAL_AD_CODE)",
			activity, leadBolt, "java: com.unity.wrapper.LeadBoltUnity.loadAd(YOUR_LEADBOLT_WALL_AD_CODE)",
			"java: com.drasadex.the.city.war.Plugins.instance()",
			"java: com.drasadex.the.city.war.Plugins.instance().initializeAdMob(YOUR_ADMOB_PUBLISHER_ID_CITY_WAR)",
			"java: com.drasadex.the.city.war.Plugins.instance().showAdMob()" }, Host.Log);
	}
}
