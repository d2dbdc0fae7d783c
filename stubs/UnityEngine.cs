// Stand-in for the Unity engine, the host that runs these scripts (not rebuilt): only the members they call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool dead;
		public static implicit operator bool (Object o) => o is not null && !o.dead;
		/// <summary>
		/// This stub marks the object dead at once, while Unity destroys it only after the current
		/// Update loop.
		/// </summary>
		public static void Destroy (Object o) => o.dead = true;
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new ();
		internal List<Component> comps = new ();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject () { all.Add (this); transform = AddComponent<Transform> (); }
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => (T) (object) comps.Find (c => c is T);
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			comps.Add (c);
			return c;
		}
		public void SendMessage (string method, object value) => comps.ForEach (c => (c as MonoBehaviour)?.Call (method, value));
	}

	public class Component : Object {
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {
		bool started;
		List<(string, double)> invokes = new ();
		public void Invoke (string method, float time) => invokes.Add ((method, Time.now + time));
		public static void print (object message) => Console.WriteLine (message);
		internal void Call (string method, params object[] args) =>
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
		internal void Frame () {
			if (enabled && gameObject.activeSelf) {
				if (!started) { started = true; Call ("Start"); }
				Call ("Update");
			}
			foreach (var i in invokes.ToArray ())
				if (i.Item2 <= Time.now && gameObject) { invokes.Remove (i); Call (i.Item1); }
		}
	}

	public class Transform : Component { public Vector3 position; }
	public class Animator : Component {
		public string state;
		public void Play (string stateName, int layer, float normalizedTime) => state = stateName;
	}
	public class Collider : Component { }
	public class BoxCollider : Collider { }
	public class Collision { public GameObject gameObject; }
	public class AudioClip : Object { }

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 MoveTowards (Vector3 from, Vector3 to, float maxDistanceDelta) {
			float dx = to.x - from.x, dy = to.y - from.y, dz = to.z - from.z, k = maxDistanceDelta / MathF.Sqrt (dx * dx + dy * dy + dz * dz);
			return k >= 1 ? to : new (from.x + dx * k, from.y + dy * k, from.z + dz * k);
		}
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>
		/// Here the load takes effect at once and only empties the object list, leaving the old
		/// objects alive, while Unity loads at the end of the frame and destroys them.
		/// </summary>
		public static void LoadLevel (int index) { GameObject.all.Clear (); loadedLevel = index; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public static class Time {
		public static float timeScale = 1;
		internal static double now;
		// The host's frame loop, 50 frames a second.
		public static void Run (float seconds) {
			for (int f = 0; f < Math.Round (seconds * 50); f++) {
				now += 0.02 * timeScale;
				foreach (var g in GameObject.all.ToArray ())
					foreach (var c in g.comps.ToArray ())
						if (g && c is MonoBehaviour m) m.Frame ();
			}
		}
	}
}
