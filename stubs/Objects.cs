// Stand-in for the Unity engine (UnityEngine, 4.x API), part 1 of 3: objects, GameObjects and
// their components, with Unity's null and the MonoBehaviour calls. Written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		internal virtual bool IsGone => destroyed;

		// Unity's null: a destroyed object equals null and is false as a bool.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.IsGone, bNull = b is null || b.IsGone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsGone;
		public override int GetHashCode() => base.GetHashCode();

		// Clones a prefab (a GameObject, without children) and its components into the level.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = (GameObject)(Object)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			// Skip(1) leaves out the source's Transform, since the copy has its own. The rest are
			// memberwise copies whose fields still point where the original's did, whereas Unity
			// redirects references inside the prefab to the clone.
			foreach (Component component in source.components.Skip(1)) copy.components.Add(component.CloneFor(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}

		public static void Destroy(Object obj, float t = 0f) => Host.destroys.Add((obj, Time.time + t));
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;
		internal bool activeInHierarchy => active && !IsGone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal override bool IsGone => destroyed || transform?.parent?.gameObject.IsGone == true;

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			// Only this object's own scripts are told of the change, unlike Unity, which also
			// sends OnEnable or OnDisable to scripts on its active children.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled)) behaviour.Send(value ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// This matches the whole name only; Unity also reads a name containing slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Send("Awake");
			return component;
		}

		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool IsGone => destroyed || gameObject.IsGone;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public Camera camera => gameObject.camera;
		public ParticleSystem particleSystem => gameObject.particleSystem;

		internal virtual Component CloneFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	// Positions and rotations relative to the parent; setting the parent keeps the local values.
	public class Transform : Component
	{
		/// <summary>
		/// Unity's parent setter keeps the world position; this field leaves localPosition as it
		/// was.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void Translate(Vector3 translation) => position = position + rotation * translation;
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (gameObject.activeInHierarchy && GameObject.scene.Contains(gameObject)) (this as MonoBehaviour)?.Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool started;

		// Calls a script's message by name, as Unity does; an exception is logged and play goes on.
		internal void Send(string message)
		{
			var key = (GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			// A message that returns an IEnumerator is called, but its body never runs without
			// MoveNext; Unity runs a Start written this way as a coroutine.
			try { method?.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.Log("error in " + GetType().Name + "." + message + ": " + e.InnerException); }
		}

		internal override Component CloneFor(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CloneFor(owner);
			copy.started = false;
			return copy;
		}

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		public void CancelInvoke(string methodName) => Host.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.method == methodName);
		public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public class Renderer : Component { public bool enabled = true; }
	public class Rigidbody : Component { }
	public class Collider : Component { }
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class CharacterController : Collider { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.camera).FirstOrDefault(c => c != null);

		public Ray ViewportPointToRay(Vector3 position)
		{
			float tan = MathF.Tan(fieldOfView * MathF.PI / 360);
			var local = new Vector3((position.x * 2 - 1) * tan * Screen.width / Screen.height, (position.y * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => PlayClipAtPoint(clip, transform.position);
		public void Stop() => Host.Write("sound stopped: " + name);

		// A sound is logged when it can be heard: the listener neither paused nor muted.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (!AudioListener.pause && AudioListener.volume > 0) Host.Write("sound: " + clip?.name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play() => Host.Write("particles: " + name);
	}

	public class AnimationClip : Object { public float length; }

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		public float length;
		internal float startTime = float.NaN;
		internal bool playing => Time.time < startTime + length / speed;
		internal AnimationState Copy() => (AnimationState)MemberwiseClone();
	}

	// Clips play once from Play, for their length at their speed.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : null;
		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { length = clip.length };
		/// <summary>
		/// An unknown name throws here, where Unity returns false; other clips keep playing, where
		/// Unity by default stops those in the same layer.
		/// </summary>
		public void Play(string animation) => this[animation].startTime = Time.time;
		public void Stop(string name) { if (states.ContainsKey(name)) states[name].startTime = float.NaN; }
		public bool IsPlaying(string name) => this[name]?.playing == true;
		public bool isPlaying => states.Values.Any(s => s.playing);

		internal override Component CloneFor(GameObject owner)
		{
			var copy = (Animation)base.CloneFor(owner);
			copy.states = states.ToDictionary(p => p.Key, p => p.Value.Copy());
			return copy;
		}
	}
}
