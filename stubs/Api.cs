// Stand-in for the Unity engine (UnityEngine, 4.x API), part 2 of 3: values, input, time, GUI,
// physics, stored preferences, the application, and the Android Java bridge that stands in for
// the phone (each Java call is logged). Written from the game's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();

		public float magnitude => MathF.Sqrt(Dot(this, this));
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = (target - current).magnitude;
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		// Degrees; as in Unity, z turns first, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
		static Quaternion Turn(float ax, float ay, float az, float degrees)
		{
			float half = degrees * MathF.PI / 360, sin = MathF.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, MathF.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"({x:F0}, {y:F0}, {width:F0}, {height:F0})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green => new Color(0, 1, 0, 1);
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		// Each SphereCollider is a sphere around its object; the nearest one in front of the ray is hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (GameObject target in GameObject.scene.Where(g => g.activeInHierarchy))
			{
				SphereCollider sphere = target.GetComponent<SphereCollider>();
				if (sphere == null) continue;
				Vector3 toCentre = target.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction), offSquared = Vector3.Dot(toCentre, toCentre) - along * along;
				if (offSquared > sphere.radius * sphere.radius) continue;
				float distance = along - MathF.Sqrt(sphere.radius * sphere.radius - offSquared);
				// A sphere around the ray's origin gives a negative distance and is skipped, as
				// Unity also reports no collider that a ray starts inside.
				if (distance < 0 || distance >= nearest) continue;
				nearest = distance;
				hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = sphere };
			}
			return hitInfo.collider != null;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Write(message?.ToString());
		/// <summary>
		/// Draws nothing in this stub; Unity draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// This is always 1/30 second and is never scaled by timeScale, unlike Unity, where
		/// deltaTime is the last frame's duration times timeScale; Host likewise sets time from the
		/// frame count alone.
		/// </summary>
		public static float deltaTime => 1f / Host.FramesPerSecond;
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; } = 1280;
		public static int height { get; } = 720;
		public static int sleepTimeout;
		public static bool lockCursor;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public enum KeyCode { Escape = 27, Mouse0 = 323 }
	public enum TouchPhase { Began, Moved, Stationary }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	// Screen positions count y from the bottom, as in Unity.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	// Kept in memory; Save writes them to Host.PrefsFile, which is read back at the first use.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values;
		static Dictionary<string, string> Values => values ??= File.Exists(Host.PrefsFile)
			? File.ReadAllLines(Host.PrefsFile).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => Values.TryGetValue(key, out string value) ? value : "";
		public static void SetString(string key, string value) => Values[key] = value;
		/// <summary>
		/// Every value is stored as text, so GetInt parses a number saved by SetString and
		/// GetString returns the digits saved by SetInt; Unity keeps ints and strings apart and
		/// gives the default for the wrong type.
		/// </summary>
		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static void Save() => File.WriteAllLines(Host.PrefsFile, Values.Select(p => p.Key + "=" + p.Value));
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static void LoadLevel(int index) => Host.pendingLevel = index;
		/// <summary>
		/// An unknown name gives index -1, which leaves no level pending and loads nothing; Unity
		/// logs an error instead.
		/// </summary>
		public static void LoadLevel(string name) => LoadLevel(Host.IndexOf(name));
		/// <summary>
		/// This loads at the end of the frame like LoadLevel and returns nothing, where Unity
		/// returns an AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync(string levelName) => LoadLevel(levelName);
		public static void OpenURL(string url) => Host.Write("open url: " + url);

		public static void Quit()
		{
			Host.Write("quit");
			Host.Quitted = true;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle indicatorStyle;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => indicatorStyle = style;
		public static void StartActivityIndicator() => Host.Write("activity indicator: " + indicatorStyle);
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	// There are no asset files here: each resource is a blank texture of its name.
	public static class Resources
	{
		/// <summary>
		/// This never returns null, even for a path with no asset, unlike Unity; the overload below
		/// ignores its type argument.
		/// </summary>
		public static Object Load(string path) => new Texture2D(64, 64) { name = path };
		public static Object Load(string path, Type systemTypeInstance) => Load(path);
	}

	public enum TextAnchor { MiddleCenter = 4 }
	public enum ScaleMode { StretchToFill }

	public class GUIStyleState { public Texture2D background; }

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle label = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	// GUI positions count y from the top. What OnGUI draws is kept for Host.Drawn; a Button is
	// pressed when the frame's tap falls in it, the first such button only.
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		internal static Vector2? click;

		public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { if (image != null) Host.drawing.Add("texture " + image.name + " " + position); }
		public static bool Button(Rect position, string text, GUIStyle style) => Pressed(position, style);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Pressed(position, style);
		public static void Label(Rect position, string text, GUIStyle style) => Host.drawing.Add("label \"" + text + "\" " + position);

		static bool Pressed(Rect position, GUIStyle style)
		{
			Host.drawing.Add("button " + style.name + " " + position);
			// Unity's button reports a click when the mouse is released over it; here the tap's
			// own frame is enough.
			if (click == null || !position.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal string className;
		internal AndroidJavaObject() { }

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Host.Write("java: new " + className + Arguments(args));
		}

		public void Call(string methodName, params object[] args) => Host.Write("java: " + className + "." + methodName + Arguments(args));

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject { className = className + "." + methodName + "()" };
		}

		public T GetStatic<T>(string fieldName)
		{
			Host.Write("java: " + className + "." + fieldName);
			return (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
		}

		public void Dispose() { }
		static string Arguments(object[] args) => "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject o ? o.className : a)) + ")";
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }
	}
}
