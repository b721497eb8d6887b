// The game's three levels, built as their scenes would be: plain GameObjects with the game's own
// components and their fields set. Art, sounds and prefabs that are not here are blank placeholders.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Skin turns each name into a custom style in this order, so a style's index in customStyles
	/// is its place in this list.
	/// </summary>
	static readonly string[] styleNames = { "Score", "Pause", "Yes", "No", "MoreGames", "Share", "Style6", "Play",
		"SoundOn", "SoundOff", "MusicOn", "MusicOff", "Menu", "Restart", "Resume", "Scope" };

	/// <summary>
	/// Levels take indices in the order added: Splash is 0, which Program loads first with
	/// Host.Load(0), then Menu is 1 and GamePlay is 2; Application.LoadLevel by name looks them up
	/// here.
	/// </summary>
	public static void Register()
	{
		Host.AddLevel("Splash", () => Fill(new GameObject("Splash").AddComponent<SpalshScreen>()));
		Host.AddLevel("Menu", Menu);
		Host.AddLevel("GamePlay", GamePlay);
	}

	static void Menu()
	{
		var menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		Mainmeu mainmeu = menu.AddComponent<Mainmeu>();
		mainmeu.skin = Skin();
		// Fill only touches fields that are still null, so running it after the explicit
		// assignments keeps everything set before it.
		Fill(mainmeu);
		new GameObject("MediationADS").AddComponent<MediationADS>();
	}

	static void GamePlay()
	{
		var player = new GameObject("Player");
		player.transform.localPosition = new Vector3(0, 0.392745f, -6);
		// The camera object must keep the name "Main Camera" and hold GameManager, since
		// HeliSoldierAI finds it by that name to report hits; Camera.main looks for the MainCamera
		// tag.
		GameObject mainCamera = Child("Main Camera", player, new Vector3(0, 0.9070835f, 0));
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>().fieldOfView = 40;
		mainCamera.AddComponent<AudioSource>();
		CharacterController character = mainCamera.AddComponent<CharacterController>();
		GameManager game = mainCamera.AddComponent<GameManager>();
		game.character = character;
		game.Script = mainCamera.AddComponent<MouseLock>();
		game.rotationScript = mainCamera.AddComponent<CameraRotation>();
		game.cameraPos = mainCamera.transform;
		game.guiSkin = Skin();
		Child("heliInterier", player, new Vector3(-0.0170173f, 1.294332f, -0.1130926f));

		GameObject gun = Child("Gun", mainCamera, new Vector3(0.2f, -0.2f, 0.5f));
		// Clips adds the Animation component here, and gun.animation on the next line finds that
		// same component to add Reload.
		Clips(gun.AddComponent<Animation>(), 0.1f, "Fire");
		Clips(gun.animation, 2f, "Reload");
		game.muzzleFlash = gun.AddComponent<Renderer>();
		game.GunMachine = game.Player_Gun = gun;
		game.explosion = new GameObject("explosion");
		game.explosion.AddComponent<ParticleSystem>();
		game.explosion.SetActive(false);
		// Because explosion is already set, Fill leaves it alone instead of giving it a blank
		// prefab placeholder.
		Fill(game);

		fighter spawner = new GameObject("fighter").AddComponent<fighter>();
		// Enemy takes each of these out of the level as a prefab, so none is hit or run until it
		// is instantiated.
		spawner.enemy1 = Enemy("Enemy1", "Daying_on_belt");
		spawner.enemy2 = Enemy("Enemy2", "Daying_squat");
		spawner.enemy3 = Enemy("Enemy3", "MRG_Daying_squat");
		spawner.enemy4 = Enemy("TopEnemy", "Daying_on_back");

		// Target gives this object the tag fighter and a sphere of the default radius 0.5.
		// RocketSoldierAI starts enabled, so it first fires five seconds after its Start unless
		// the game is paused.
		GameObject rocketSoldier = Target("fighter", new Vector3(6, 2, 4));
		rocketSoldier.name = "RocketSoldier";
		Clips(rocketSoldier.AddComponent<Animation>(), 1.5f, "Death");
		rocketSoldier.AddComponent<RocketSoldierAI>();

		var heli = new GameObject("EnemyHeli");
		heli.transform.position = new Vector3(-40, 5, 8);
		// Both movement scripts start disabled and go to HeliScriptInvoke. Once HeliAI runs, the
		// 43 units from (-40, 5, 8) to (3, 5, 8) at speed 7 take about 6.1 seconds, or 185 frames
		// at 30 a second.
		HeliAI arriving = heli.AddComponent<HeliAI>();
		arriving.enabled = false;
		arriving.target = new GameObject("heliTarget").transform;
		arriving.target.position = new Vector3(3, 5, 8);
		HeliAIReturn departing = heli.AddComponent<HeliAIReturn>();
		departing.enabled = false;
		departing.exitPoint = new GameObject("heliExit").transform;
		// From the target the exit is about 37.3 units away, so HeliAIReturn needs about 5.3
		// seconds at speed 7.
		departing.exitPoint.position = new Vector3(40, 10, 8);
		new GameObject("helipos").transform.position = new Vector3(-6, 0.5f, 3);

		var invoker = new GameObject("HeliScriptInvoke");
		invoker.AddComponent<AudioSource>();
		HeliScriptInvoke script = invoker.AddComponent<HeliScriptInvoke>();
		script.ArrivingScript = arriving;
		script.DepartingScript = departing;
		// The soldiers are children of the heli, so their local offsets carry them along as it
		// flies; their AI starts disabled.
		script.heliSittingEnemyScriptOn = Soldier(heli, "HeliSittingEnemy", new Vector3(0, -0.5f, -0.6f));
		script.heliStandingEnemy1ScriptOn = Soldier(heli, "HeliStandingEnemy", new Vector3(-0.6f, -0.5f, 0));
		script.heliStandingEnemy2ScriptOn = Soldier(heli, "HeliStandingEnemy", new Vector3(0.6f, -0.5f, 0));
		script.heliStandingEnemy3ScriptOn = Soldier(heli, "HeliStandingEnemy", new Vector3(0, -0.5f, 0.6f));
		script.heliEnemyInstantiation = HeliSpawner(invoker.AddComponent<HeliEnemyInstantiate>());
		script.heli2enemiesinstantiation = HeliSpawner(invoker.AddComponent<heli2enemiesinstantiation>());
		Fill(script);

		Target("Metal", new Vector3(-3, 1.3f, 2));
		Target("Wood", new Vector3(4, 2.5f, 2));
		Target("Concrete", new Vector3(0, 3.3f, 2));
		Target("Water", new Vector3(0, -1.5f, 0));
		new GameObject("adscontroller").AddComponent<adscontroller>();
	}

	static GUISkin Skin() => new GUISkin { name = "skin", customStyles = styleNames.Select(n => new GUIStyle { name = n }).ToArray() };

	static GameObject Child(string name, GameObject parent, Vector3 localPosition)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}

	static void Clips(Animation animation, float length, params string[] names)
	{
		foreach (string name in names) animation.AddClip(new AnimationClip { name = name, length = length }, name);
	}

	static GameObject Target(string tag, Vector3 position)
	{
		var target = new GameObject(tag) { tag = tag };
		target.transform.position = position;
		target.AddComponent<SphereCollider>();
		return target;
	}

	// An enemy that a shot can hit, with its death clip as long as GameManager's longest destroy delay.
	static GameObject Enemy(string tag, string deathClip)
	{
		// The prefab is built at the origin and removed from the level; a radius of 0.3 narrows
		// its hit sphere from the default 0.5.
		GameObject enemy = Host.Prefab(Target(tag, new Vector3(0, 0, 0)));
		enemy.GetComponent<SphereCollider>().radius = 0.3f;
		Clips(enemy.AddComponent<Animation>(), 2.5f, deathClip);
		return enemy;
	}

	static HeliSoldierAI Soldier(GameObject heli, string tag, Vector3 localPosition)
	{
		GameObject soldier = Child(tag, heli, localPosition);
		soldier.tag = tag;
		soldier.AddComponent<SphereCollider>().radius = 0.3f;
		// The sitting soldier gets the squat death clip and each standing one gets the belt clip,
		// matching the prefabs HeliSpawner makes.
		Clips(soldier.AddComponent<Animation>(), 2.5f, tag == "HeliSittingEnemy" ? "Daying_squat" : "Daying_on_belt");
		HeliSoldierAI ai = soldier.AddComponent<HeliSoldierAI>();
		ai.enabled = false;
		return ai;
	}

	static T HeliSpawner<T>(T spawner) where T : heli2enemiesinstantiation
	{
		// The spawner stays disabled until something enables it; enemy1 to enemy3 share one
		// standing prefab.
		spawner.enabled = false;
		spawner.sittingEnemy = Enemy("HeliSittingEnemy", "Daying_squat");
		spawner.enemy1 = spawner.enemy2 = spawner.enemy3 = Enemy("HeliStandingEnemy", "Daying_on_belt");
		return spawner;
	}

	// The one loop that gives each empty public art, sound or prefab field a blank placeholder.
	static void Fill(Component component)
	{
		// GetValue returns a plain object, so this null test is a reference check. Only public
		// instance fields of exactly Texture, AudioClip or GameObject type are filled, so a null
		// Texture2D field stays null.
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
		{
			if (field.FieldType == typeof(Texture)) field.SetValue(component, new Texture2D(64, 64) { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
			if (field.FieldType == typeof(GameObject)) field.SetValue(component, Host.Prefab(new GameObject(field.Name)));
		}
	}
}
