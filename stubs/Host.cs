// Stand-in for the Unity engine (UnityEngine, 4.x API), part 3 of 3: the host's side, which the
// engine's player does around the scripts. It holds the levels, runs the frames with the life
// cycle (Start before the first Update, then Update, Invoke and coroutines, LateUpdate, OnGUI;
// destroys and level loads at the end of the frame), feeds the input and keeps the one log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due, repeat;
		}

		internal const int FramesPerSecond = 30;
		static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		internal static List<string> drawing = new List<string>();
		internal static int pendingLevel = -1;

		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output;
		public static List<string> Drawn { get; private set; } = new List<string>();
		public static bool Quitted { get; internal set; }
		public static string PrefsFile = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");

		internal static void Write(string line)
		{
			Log.Add(line);
			Output?.Invoke(line);
		}

		public static void AddLevel(string name, Action build) => levels.Add((name, build));
		internal static int IndexOf(string name) => levels.FindIndex(l => l.name == name);

		// Takes a GameObject out of the level, to serve as a prefab.
		public static GameObject Prefab(GameObject gameObject)
		{
			GameObject.scene.Remove(gameObject);
			return gameObject;
		}

		public static void Load(int index)
		{
			pendingLevel = -1;
			GameObject.scene.ToList().ForEach(Kill);
			GameObject.scene.Clear();
			timers.Clear();
			destroys.Clear();
			levels[index].build();
			Write("level " + index + " \"" + levels[index].name + "\" loaded");
		}

		static void Kill(Object target)
		{
			if (target.IsGone) return;
			if (target is GameObject gameObject && gameObject.activeInHierarchy)
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled)) behaviour.Send("OnDisable");
			target.destroyed = true;
		}

		public static void Frame()
		{
			Time.frameCount++;
			List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			IEnumerable<MonoBehaviour> live = behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy);
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			foreach (MonoBehaviour behaviour in live.Where(b => b.started)) behaviour.Send("Update");
			RunTimers();
			foreach (MonoBehaviour behaviour in live.Where(b => b.started)) behaviour.Send("LateUpdate");
			drawing = new List<string>();
			foreach (MonoBehaviour behaviour in live.Where(b => b.started)) behaviour.Send("OnGUI");
			Drawn = drawing;
			GUI.click = null;

			foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(destroy);
				Kill(destroy.target);
			}
			GameObject.scene.RemoveAll(g => g.IsGone);
			if (pendingLevel >= 0) Load(pendingLevel);
			Time.time = (float)((double)Time.frameCount / FramesPerSecond);
		}

		static void RunTimers()
		{
			foreach (Timer timer in timers.Where(t => t.due <= Time.time).ToList())
			{
				if (!timers.Remove(timer) || timer.owner.IsGone) continue;
				if (timer.routine != null)
				{
					Resume(timer.owner, timer.routine);
					continue;
				}
				if (timer.repeat > 0)
				{
					timer.due += timer.repeat;
					timers.Add(timer);
				}
				timer.owner.Send(timer.method);
			}
		}

		// Runs a coroutine to its next yield; it goes on after a WaitForSeconds, at the next frame at the earliest.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Time.time + Math.Max((routine.Current as WaitForSeconds)?.seconds ?? 0, 0.001f) });
		}

		public static void Run(float seconds)
		{
			for (int frames = Frames(seconds); frames > 0 && !Quitted; frames--) Frame();
		}

		static int Frames(float seconds) => (int)Math.Round(seconds * FramesPerSecond);

		// Taps, holds and drags take GUI positions (y from the top); Input gets them from the bottom.
		public static void Tap(float x, float y) => Hold(x, y, 1f / FramesPerSecond);

		public static void Hold(float x, float y, float seconds)
		{
			GUI.click = new Vector2(x, y);
			for (int frame = 0; frame < Math.Max(1, Frames(seconds)); frame++)
				Touching(new Vector2(x, Screen.height - y), frame == 0 ? TouchPhase.Began : TouchPhase.Stationary, new Vector2(0, 0));
		}

		// A finger moved by (dx, dy) in one frame, dy counting downwards.
		public static void Drag(float dx, float dy) => Touching(new Vector2(Screen.width / 2, Screen.height / 2), TouchPhase.Moved, new Vector2(dx, -dy));

		static void Touching(Vector2 position, TouchPhase phase, Vector2 delta)
		{
			Input.touches = new[] { new Touch { position = position, deltaPosition = delta, phase = phase } };
			Input.mousePosition = new Vector3(position.x, position.y, 0);
			Input.held.Add(KeyCode.Mouse0);
			if (phase == TouchPhase.Began) Input.down.Add(KeyCode.Mouse0);
			Frame();
			Input.touches = new Touch[0];
			Input.held.Remove(KeyCode.Mouse0);
			Input.down.Remove(KeyCode.Mouse0);
		}

		// Down and held for one frame, up the next.
		public static void Key(KeyCode key)
		{
			Input.down.Add(key);
			Input.held.Add(key);
			Frame();
			Input.down.Clear();
			Input.held.Remove(key);
			Input.up.Add(key);
			Frame();
			Input.up.Clear();
		}

		// A fresh engine with no levels, stored preferences or log, for tests.
		public static void Reset()
		{
			GameObject.scene.Clear();
			levels.Clear();
			timers.Clear();
			destroys.Clear();
			Log.Clear();
			Drawn = new List<string>();
			pendingLevel = -1;
			Quitted = false;
			Time.time = 0;
			Time.frameCount = 0;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Screen.lockCursor = false;
			PlayerPrefs.values = new Dictionary<string, string>();
		}
	}
}
