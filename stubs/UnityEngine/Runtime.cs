// Stand-in for the Unity 4 engine's runtime, which is not rebuilt here: the static services that the
// scripts call, and Engine, the host's side of it, which steps the frames of the live scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Return = 13,
		Escape = 27
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		private static Dictionary<string, string> buttons;

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}

		/// <summary>
		/// Looks the button's key up by name in the Input Manager settings, copied beside the build's output.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			if (buttons == null)
			{
				buttons = new Dictionary<string, string>();
				string name = null;
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "InputManager.asset")))
				{
					string[] pair = line.Trim().TrimStart('-', ' ').Split(':', 2);
					if (pair[0] == "m_Name")
						name = pair[1].Trim();
					else if (pair[0] == "positiveButton")
						buttons[name] = pair[1].Trim();
				}
			}
			string key;
			if (!buttons.TryGetValue(buttonName, out key))
				throw new ArgumentException("Input Button " + buttonName + " is not setup.");
			return pressed.Contains(Enum.Parse<KeyCode>(key, true));
		}
	}

	public static class Application
	{
		public static string dataPath { get { return Directory.GetCurrentDirectory(); } }
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Records that the game should end; the host ends it.
		/// </summary>
		public static void Quit()
		{
			Engine.quitCalled = true;
		}

		/// <summary>
		/// Empties the live scene and builds the level from the host's list, when the list has it.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.scene.Clear();
			loadedLevel = index;
			if (index < Engine.levels.Count)
				Engine.levels[index]();
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Gives a prefab carrying the script class of that name and a renderer, or a plain object when there
		/// is no such class.
		/// </summary>
		public static Object Load(string path)
		{
			GameObject prefab = new GameObject(false);
			Type script = typeof(Resources).Assembly.GetType(path);
			if (script != null && script.IsSubclassOf(typeof(MonoBehaviour)))
			{
				prefab.AddRenderer(new Color());
				prefab.AddComponent(script);
			}
			return prefab;
		}
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float) generator.NextDouble() * (max - min);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The host's side of the stand-in: its levels, the keys of a frame, the frame step and whether Quit was called.
	/// </summary>
	public static class Engine
	{
		public static readonly List<Action> levels = new List<Action>();
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		public static bool quitCalled;
		private static float fixedTime;

		/// <summary>
		/// Holds the key down for the next frame.
		/// </summary>
		public static void Press(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		/// <summary>
		/// Advances the time, then calls Start once, FixedUpdate once for each fixed step of 0.02 s that the time
		/// has passed, and Update on each script of the objects live when the frame began; objects destroyed
		/// during it leave the scene at its end.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			GameObject[] live = scene.ToArray();
			List<string> methods = new List<string> { "Start" };
			for (; fixedTime + 0.02f <= Time.time; fixedTime += 0.02f)
				methods.Add("FixedUpdate");
			methods.Add("Update");
			foreach (string method in methods)
				foreach (GameObject gameObject in live)
					foreach (Component component in gameObject.components.ToArray())
					{
						MonoBehaviour script = component as MonoBehaviour;
						if (script == null || !scene.Contains(gameObject) || (method == "Start" && script.started))
							continue;
						if (method == "Start")
							script.started = true;
						Call(script, method);
					}
			foreach (Object obj in destroyed)
				scene.Remove(obj as GameObject);
			destroyed.Clear();
			Input.pressed.Clear();
		}

		/// <summary>
		/// Empties the scene and the host's lists, and sets the time and the level back to 0.
		/// </summary>
		public static void Reset()
		{
			Application.loadedLevel = 0;
			levels.Clear();
			scene.Clear();
			destroyed.Clear();
			Input.pressed.Clear();
			quitCalled = false;
			Time.time = 0;
			fixedTime = 0;
		}

		private static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (method != null)
					method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}
}
