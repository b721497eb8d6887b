using System.Linq;
using UnityEngine;

// The engine stand-in is static state: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts a level as player/ builds it, on a fresh engine, and reads what the game showed.
static class Game
{
	public const float FireX = 1185, FireY = 580;

	public static void Start(int level)
	{
		Host.Reset();
		Mainmeu.isQuit = false;
		GameManager.isSnipper = false;
		adscontroller.pauseads = adscontroller.gameoverads = false;
		Levels.Register();
		Host.Load(level);
	}

	public static int Count(string line) => Host.Log.Count(l => l == line);
	public static bool Drew(string start) => Host.Drawn.Any(d => d.StartsWith(start));

	// Taps the fire button until the gun has fired this many more shots.
	public static void Shoot(int shots)
	{
		int fired = Count("sound: FireSound") + shots;
		for (int frame = 0; frame < 300 && Count("sound: FireSound") < fired; frame++) Host.Tap(FireX, FireY);
	}
}
