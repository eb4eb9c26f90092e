// A plain stand-in for Unity: the members that the scripts call, and Engine, which plays frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		bool destroyed;

		public static implicit operator bool (Object o) => o != null && !o.destroyed && (o is not Component c || c.gameObject);
		/// <summary>
		/// Takes effect at once, so the object tests false on the next line, unlike Unity, which
		/// destroys it only after the current frame's updates.
		/// </summary>
		public static void Destroy (Object o) => o.destroyed = true;
	}

	public class SerializeField : Attribute {}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent <T> () => gameObject.GetComponent <T>();
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		/// <summary>
		/// Angles just add up with no wrap at 360, unlike Unity, which reads eulerAngles back in 0
		/// to 360.
		/// </summary>
		public void Rotate (Vector3 euler) => eulerAngles += euler;
	}

	public class MonoBehaviour : Component {
		public void Invoke (string method, float time) => Engine.invokes.Add ((this, method, Time.time + time));
		internal void Call (string method) => GetType ().GetMethod (method, Engine.hidden)?.Invoke (this, null);
	}

	public class GameObject : Object {
		internal static List <GameObject> scene = new ();
		internal List <Component> components = new ();
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent <Transform>();
			scene.Add (this);
		}

		/// <summary>
		/// Calls no Awake or OnEnable, unlike Unity, which runs them as the component is added.
		/// </summary>
		public T AddComponent <T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent <T> () => components.OfType <T>().FirstOrDefault ();
		public static GameObject Find (string name) => scene.Find (g => g && g.name == name);
	}

	public record struct Vector3 (float x, float y, float z) {
		public static readonly Vector3 zero;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float max) {
			float d = Distance (current, target);
			return d <= max ? target : current + (target - current) * (max / d);
		}
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Random {
		/// <summary>
		/// Never returns max, unlike Unity's float Range, which includes it.
		/// </summary>
		public static float Range (float min, float max) => min + System.Random.Shared.NextSingle () * (max - min);
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public static class Engine {
		internal const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
		static HashSet <MonoBehaviour> started = new ();
		internal static List <(MonoBehaviour behaviour, string method, float time)> invokes = new ();

		public static void Clear () => GameObject.scene.ForEach (Object.Destroy);

		public static void Set (Object target, string field, object value) => target.GetType ().GetField (field, hidden).SetValue (target, value);

		// A frame: Start of new behaviours, the Invokes due, Update of live ones.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			GameObject.scene.RemoveAll (g => !g);
			List <MonoBehaviour> live = GameObject.scene.SelectMany (g => g.components.OfType <MonoBehaviour>()).ToList ();
			foreach (MonoBehaviour b in live.Where (started.Add)) b.Call ("Start");
			foreach (var i in invokes.Where (i => i.time <= Time.time).ToList ()) {
				invokes.Remove (i);
				if (i.behaviour) i.behaviour.Call (i.method);
			}
			foreach (MonoBehaviour b in live.Where (b => b)) b.Call ("Update");
		}
	}
}
