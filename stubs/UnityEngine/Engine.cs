// Stand-in for the Unity engine's player loop and its static services (Time, Application, Screen, Debug,
// Random). Engine is the host's part: it starts a run, makes prefabs and runs time in frames of 1/60 s;
// scenes are not files here, so the host builds a loaded scene's objects in Engine.Loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static double time;
		internal static string level;
		static int steps;
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Counts the runs of the program, so that what a run keeps in memory goes with it.</summary>
		public static int Runs { get; private set; }
		/// <summary>The host builds the objects of the scene just loaded.</summary>
		public static Action<string> Loaded;
		/// <summary>Called after each physics step: where the host sends contacts, as the physics engine would.</summary>
		public static Action PhysicsStep;

		/// <summary>Starts a new run of the program with an empty scene of that name.</summary>
		public static void NewRun(string scene)
		{
			objects.Clear();
			doomed.Clear();
			invokes.Clear();
			level = null;
			Loaded = null;
			PhysicsStep = null;
			Application.loadedLevelName = scene;
			Runs++;
		}

		/// <summary>An object kept outside the scene, to be copied with Instantiate.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		static void Frame()
		{
			Time.frameCount++;
			time += 1 / 60.0;
			while ((steps + 1) * 0.02 <= time + 1e-9) {
				steps++;
				Time.deltaTime = 0.02f;
				Each("FixedUpdate");
				foreach (GameObject go in objects.Where(g => g.Live).ToList()) go.GetComponent<Rigidbody2D>()?.Step();
				PhysicsStep?.Invoke();
			}
			Time.deltaTime = 1 / 60f;
			Each("Update");
			foreach (var i in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList()) {
				invokes.Remove(i);
				if (i.target) Call(i.target, i.method);
			}
			while (doomed.Count > 0) {
				Kill(doomed[0]);
				doomed.RemoveAt(0);
			}
			if (level == null) return;
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.kept && !g.prefab).ToList()) Kill(go);
			Application.loadedLevelName = level;
			level = null;
			Loaded?.Invoke(Application.loadedLevelName);
		}

		static void Each(string message)
		{
			foreach (GameObject go in objects.ToList())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) {
					if (!go.Live || !b.enabled || !b.awoken || b.Gone) continue;
					if (!b.started) {
						b.started = true;
						Call(b, "Start");
					}
					Call(b, message);
				}
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go) {
				foreach (GameObject g in go.Tree().ToList()) {
					foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) Call(b, "OnDestroy");
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.SetParent(null);
				return;
			}
			var c = (Component)o;
			if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		/// <summary>Calls each method of that name on the behaviour, as Unity calls messages, private ones too.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value = null)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo[] found))
				methods[(b.GetType(), name)] = found = b.GetType()
					.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
			foreach (MethodInfo m in found) {
				try {
					m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Throw(e.InnerException);
				}
			}
			return found.Length > 0;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 1 / 60f;
		public static int frameCount { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>Kept between runs; the setting PERSISTENT_DATA_PATH or a test points it elsewhere.</summary>
		public static string persistentDataPath { get; set; } = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d", "game");

		public static void LoadLevel(string name) => Engine.level = name;

		public static void Quit()
		{
			foreach (GameObject go in Engine.objects.ToList()) go.SendMessage("OnApplicationQuit", null, SendMessageOptions.DontRequireReceiver);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) => random = new System.Random(seed);
		public static int Range(int min, int max) => min < max ? random.Next(min, max) : min;
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
