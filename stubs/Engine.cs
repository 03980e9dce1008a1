// Stand-in for the Unity engine's player loop: a small driver that the host example calls to load a
// scene through the builder it registers, run frames, tap objects and press Escape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;

			// False once the routine has ended.
			public bool Step()
			{
				if (!routine.MoveNext())
					return false;
				resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
				return true;
			}
		}

		public static Action<string> Builder;
		public static string Scene { get; private set; }
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pending;

		// The old scene's objects and coroutines go; static fields and Time.timeScale stay.
		public static void Load(string scene)
		{
			objects = new List<GameObject>();
			coroutines = new List<Coroutine>();
			pending = null;
			Scene = scene;
			Time.timeSinceLevelLoad = 0;
			Builder(scene);
			foreach (var behaviour in Behaviours())
				Send(behaviour, "OnEnable");
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (var behaviour in Behaviours().Where(b => !b.hasStarted && b.gameObject.activeInHierarchy))
			{
				behaviour.hasStarted = true;
				Send(behaviour, "Start");
			}
			foreach (var behaviour in Behaviours().Where(b => b.hasStarted))
				Send(behaviour, "Update");
			foreach (var coroutine in coroutines.ToArray())
				if (coroutines.Contains(coroutine) && Time.time >= coroutine.resumeAt && !coroutine.Step())
					coroutines.Remove(coroutine);
			Input.escape = false;
			if (pending != null)
				Load(pending);
		}

		// OnMouseDown on each behaviour of the active object of that name; false when there is none.
		public static bool Tap(string name)
		{
			var target = GameObject.Find(name);
			if (target == null)
				return false;
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
				Send(behaviour, "OnMouseDown");
			return true;
		}

		public static void PressEscape() => Input.escape = true;

		// The behaviours on objects active in the hierarchy, as they stand now.
		static MonoBehaviour[] Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		// Unity calls its messages by name; one that returns IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour behaviour, string message)
		{
			if (!behaviour.gameObject.activeInHierarchy)
				return;
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
				behaviour.StartCoroutine(routine);
		}
	}
}
