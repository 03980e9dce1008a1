// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// scripts in src/ call, doing their work plainly in memory. Sounds, animations and links are not
// played or opened; each writes one console line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		// Behaviours that become active in the hierarchy get OnEnable; those that stop being active
		// lose their coroutines.
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			var before = new HashSet<GameObject>(Engine.objects.Where(o => o.activeInHierarchy));
			// Objects that go inactive only lose their coroutines here, whereas Unity also sends
			// them OnDisable.
			active = value;
			foreach (var o in Engine.objects.ToArray())
				if (o.activeInHierarchy != before.Contains(o))
					foreach (var behaviour in o.components.OfType<MonoBehaviour>())
						if (value)
							Engine.Send(behaviour, "OnEnable");
						else
							Engine.coroutines.RemoveAll(c => c.owner == behaviour);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake and OnEnable when a component is added to an active object. Here
			// nothing is sent; OnEnable comes only from Engine.Load or SetActive.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool hasStarted;

		// Runs the routine up to its first yield at once, then the engine steps it after each frame's
		// Update.
		public void StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Engine.Coroutine { owner = this, routine = routine };
			if (coroutine.Step())
				Engine.coroutines.Add(coroutine);
		}

		public static void print(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform
	{
		public readonly GameObject gameObject;
		public Transform parent;
		public Vector3 localPosition;

		internal Transform(GameObject gameObject) => this.gameObject = gameObject;

		public Vector3 position
		{
			// Parents only offset the position here, while Unity's position and TransformPoint
			// also apply the parents' rotation and scale.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 TransformPoint(Vector3 point) => position + point;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		// Closes all but about 2% of the distance within smoothTime, and keeps the velocity it moved at.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			if (Time.deltaTime <= 0)
				return current;
			// The velocity passed in is never read here, unlike in Unity's SmoothDamp, which uses
			// it to carry motion from one call to the next.
			var next = current + (target - current) * (1 - (float)Math.Exp(-4 * Time.deltaTime / smoothTime));
			currentVelocity = (next - current) * (1 / Time.deltaTime);
			return next;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

		public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax)
		{
			float h = Range(hueMin, hueMax) * 6, s = Range(saturationMin, saturationMax), v = Range(valueMin, valueMax);
			float f = h - (float)Math.Floor(h), p = v * (1 - s), q = v * (1 - f * s), t = v * (1 - (1 - f) * s);
			switch ((int)h % 6)
			{
				case 0: return new Color(v, t, p);
				case 1: return new Color(q, v, p);
				case 2: return new Color(p, v, t);
				case 3: return new Color(p, q, v);
				case 4: return new Color(t, p, v);
				default: return new Color(v, p, q);
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool escape;

		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escape;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory for this process only, whereas Unity keeps them between runs.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}

	public class Sprite
	{
		public readonly string name;

		// A blank placeholder for the art, known by its name.
		public Sprite(string name) => this.name = name;
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1);
		public Sprite sprite;
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			if (gameObject.activeInHierarchy)
				Console.WriteLine("[sound] " + gameObject.name);
		}
	}

	public class Animation : Component
	{
		public void Play(string animation) => Console.WriteLine("[animation] " + gameObject.name + ": " + animation);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("[open] " + url);
	}
}
