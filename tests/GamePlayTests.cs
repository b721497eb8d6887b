/*
 * Plays level 2 through Game.Start and drives it only by host input: Host.Run advances time,
 * Host.Drag turns the view, Host.Tap and Host.Key press screen points and keys, and Game.Shoot
 * fires. Each test reads the outcome from the host log (sounds, ads, loaded levels), from drawn
 * labels and buttons, from objects found by clone name and from static game fields. Because
 * Game.Start resets the host and several static flags, each test begins at the level's first
 * frame.
 */
using UnityEngine;
using Xunit;

// Drags from the starting view, as README.md lists them: Enemy1 (-139, 53), Metal (-206, 0),
// the heli enemies at "helipos" (-337, 42).
public class GamePlayTests
{
	[Fact]
	public void EnemiesComeAfterASecondDieOnOneHitForTenAndComeBackTheFrameAfter()
	{
		Game.Start(2);
		// No enemy exists at 0.9 s, but all four kinds exist by 1.1 s, which pins the first spawn
		// to about one second.
		Host.Run(0.9f);
		Assert.Null(GameObject.Find("Enemy1(Clone)"));
		Host.Run(0.2f);
		Assert.All(new[] { "Enemy1", "Enemy2", "Enemy3", "TopEnemy" }, tag => Assert.NotNull(GameObject.Find(tag + "(Clone)")));

		GameObject enemy = GameObject.Find("Enemy1(Clone)");
		Host.Drag(-139, 53);
		// Three shots are fired, yet the label reads 10, so the enemy scores once however many
		// shots follow the killing one.
		Game.Shoot(3);
		Assert.True(Game.Drew("label \"Score : 10\""));
		// The held reference compares equal to null once Unity destroys the object; the 100-frame
		// cap stops a surviving enemy from hanging the test.
		for (int frame = 0; frame < 100 && enemy != null; frame++) Host.Frame();
		Assert.Null(GameObject.Find("Enemy1(Clone)"));
		Host.Frame();
		Assert.NotNull(GameObject.Find("Enemy1(Clone)"));
	}

	[Fact]
	public void AHeliEnemyDiesOnTheFifthHitForThirty()
	{
		Game.Start(2);
		Host.Frame();
		// Setting the static flag asks for heli enemies at once instead of waiting for the
		// helicopter drop.
		HeliScriptInvoke.shouldInstantiateHeliEnemies = true;
		Host.Run(0.1f);
		Host.Drag(-337, 42);
		// The score is still 0 after four hits and 30 after the fifth, so the heli enemy takes
		// exactly five hits.
		Game.Shoot(4);
		Assert.True(Game.Drew("label \"Score : 0\""));
		Game.Shoot(1);
		Assert.True(Game.Drew("label \"Score : 30\""));
	}

	[Fact]
	public void ThirtyShotsStartTheReloadDuringWhichNeitherFiringNorTheScopeWorks()
	{
		Game.Start(2);
		Game.Shoot(30);
		Assert.Equal(1, Game.Count("sound: ReloadSound"));
		// While reloading, neither a tap on the scope nor a two-second hold on fire does anything:
		// the scope stays off and the shot count stays at 30.
		Host.Tap(1182, 342);
		Host.Hold(Game.FireX, Game.FireY, 2f);
		Assert.False(GameManager.isSnipper);
		Assert.Equal(30, Game.Count("sound: FireSound"));

		// By 2.5 s the reload is over, so the scope toggles the field of view from 40 to 10 and
		// back, and firing resumes.
		Host.Run(2.5f);
		Host.Tap(1182, 342);
		Host.Frame();
		Assert.Equal(10, Camera.main.fieldOfView);
		Host.Tap(1182, 342);
		Host.Frame();
		Assert.Equal(40, Camera.main.fieldOfView);
		Game.Shoot(1);
		Assert.Equal(31, Game.Count("sound: FireSound"));
	}

	[Fact]
	public void PauseButtonAndEscapePauseAndTheDialogsButtonsDoWhatTheySay()
	{
		Game.Start(2);
		Host.Tap(1218, 53);
		Assert.True(GameManager.isPause);
		// The pause ad shows on the frame after the pause tap, not during it.
		Host.Frame();
		Assert.Equal(1, Game.Count("ads: ShowHeyzapInterstitial"));
		Host.Tap(653, 414);
		Assert.False(GameManager.isPause);

		Host.Key(KeyCode.Escape);
		Assert.True(GameManager.isPause);
		// The second load line in the log shows that this dialog button reloads GamePlay.
		Host.Tap(922, 414);
		Assert.Equal(2, Game.Count("level 2 \"GamePlay\" loaded"));

		Host.Key(KeyCode.Escape);
		Host.Tap(384, 414);
		Assert.Contains("level 1 \"Menu\" loaded", Host.Log);
	}

	[Fact]
	public void ADragTurnsTheCrosshairOntoMetalWhichShowsItsEffect()
	{
		Game.Start(2);
		// The first shot is fired before aiming, so only the shot after the drag hits metal,
		// giving a single metal sound.
		Game.Shoot(1);
		Host.Drag(-206, 0);
		Game.Shoot(1);
		Assert.Equal(1, Game.Count("sound: metalSound"));
		Assert.NotNull(GameObject.Find("metalEffect(Clone)"));
		Host.Run(1.1f);
		Assert.Null(GameObject.Find("metalEffect(Clone)"));
	}

	[Fact]
	public void ARocketCostsHealthWithAnExplosionAndAShake()
	{
		Game.Start(2);
		// A rocket lands between 4.9 s and 5.1 s and takes 100 from MAX_HEALTH, which the game
		// lowers as current health.
		Host.Run(4.9f);
		Assert.Equal(1000, GameManager.MAX_HEALTH);
		Host.Run(0.2f);
		Assert.Equal(900, GameManager.MAX_HEALTH);
		Assert.Contains("particles: explosion", Host.Log);
		Assert.Contains("sound: explosionSound", Host.Log);
		Transform player = GameObject.Find("Player").transform;
		// The shake lifts the player above y 0.5, and within 0.6 s more it settles at y 0.392745.
		Host.Run(0.3f);
		Assert.True(player.localPosition.y > 0.5f);
		Host.Run(0.6f);
		Assert.Equal(0.392745f, player.localPosition.y);
	}

	[Fact]
	public void AtZeroHealthTheGameIsOverAndOnlyABeatenBestScoreIsStored()
	{
		Game.Start(2);
		// A stored best of 50 must survive a score of 10, while after the restart a best of 5 is
		// replaced by 10.
		PlayerPrefs.SetInt("bestScore", 50);
		Host.Run(1.2f);
		Assert.True(Screen.lockCursor);
		Host.Drag(-139, 53);
		Game.Shoot(1);
		// Sixty seconds of rockets bring health to zero. On the way, each of the four power-down
		// clips plays once, and game over unlocks the cursor, disables camera rotation and shows
		// one ad.
		Host.Run(60);
		Assert.True(Game.Drew("button Menu") && Game.Drew("button Restart"));
		Assert.Equal(50, PlayerPrefs.GetInt("bestScore"));
		Assert.False(Screen.lockCursor);
		Assert.False(Camera.main.GetComponent<CameraRotation>().enabled);
		Assert.Equal(1, Game.Count("ads: ShowUnityADS"));
		Assert.All(new[] { "powerThirtydownOhManSound", "powerDownFityFireassisSound", "powerDownSeventySound", "powerDownNintyblowSound" },
			clip => Assert.Equal(1, Game.Count("sound: " + clip)));

		PlayerPrefs.SetInt("bestScore", 5);
		Host.Tap(790, 414);
		Host.Run(1.2f);
		Host.Drag(-139, 53);
		Game.Shoot(1);
		Host.Run(60);
		Assert.Equal(10, PlayerPrefs.GetInt("bestScore"));
		Host.Tap(490, 414);
		Assert.Contains("level 1 \"Menu\" loaded", Host.Log);
	}

	[Fact]
	public void TheHelicopterComesAt35sDropsItsSoldiersLeavesAndComesAgainAfterARestart()
	{
		// The second pass starts from the game-over Restart button, which proves that the
		// helicopter cycle is rebuilt on reload.
		for (int restart = 0; restart < 2; restart++)
		{
			if (restart == 0) Game.Start(2); else Host.Tap(790, 414);
			GameObject heli = GameObject.Find("EnemyHeli");
			HeliScriptInvoke script = GameObject.Find("HeliScriptInvoke").GetComponent<HeliScriptInvoke>();
			// Until 35 s, no heli script runs and the heli waits at (-40, 5, 8). By 35.1 s,
			// arrival has begun and its sound count has risen by one for this pass.
			Host.Run(34.9f);
			Assert.False(script.ArrivingScript.enabled || script.DepartingScript.enabled || script.heliSittingEnemyScriptOn.enabled);
			Assert.Equal(new Vector3(-40, 5, 8), heli.transform.position);
			Host.Run(0.2f);
			Assert.True(script.ArrivingScript.enabled);
			Assert.Equal(restart + 1, Game.Count("sound: enemyHeliAudio"));

			Host.Run(6.5f);
			Assert.Equal(new Vector3(3, 5, 8), heli.transform.position);
			Assert.All(new[] { script.heliSittingEnemyScriptOn, script.heliStandingEnemy1ScriptOn, script.heliStandingEnemy2ScriptOn,
				script.heliStandingEnemy3ScriptOn }, soldier => Assert.True(soldier.enabled));
			Assert.Equal(GameObject.Find("helipos").transform.position, GameObject.Find("HeliSittingEnemy(Clone)").transform.position);
			Host.Run(4.1f);
			Assert.Contains("sound: playerGotHit", Host.Log);

			// Ten seconds after the hit, the heli is departing toward larger x and the Restart
			// button shows that the game is over.
			Host.Run(10);
			Assert.True(script.DepartingScript.enabled && !script.ArrivingScript.enabled);
			Assert.True(heli.transform.position.x > 3);
			Assert.True(Game.Drew("button Restart"));
		}
	}

	[Fact]
	public void EachAdsFlagShowsItsAdOnce()
	{
		Game.Start(2);
		adscontroller.pauseads = adscontroller.gameoverads = true;
		// A count of one for each ad shows that a raised flag yields a single ad, not one per
		// frame.
		Host.Run(0.2f);
		Assert.Equal(1, Game.Count("ads: ShowHeyzapInterstitial"));
		Assert.Equal(1, Game.Count("ads: ShowUnityADS"));
	}
}
