// Stand-in for the Unity engine's Application, Time, Input, PlayerPrefs and Debug, with the frame
// that the engine runs. Only the members that the game's scripts call, plus the few that the
// host's part needs: its level builders, RunFrame and Input.Click. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		// The host's builders by level name: each makes that level's objects, as a scene would.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string loadedLevelName;
		static string levelToLoad;

		// Every level that the host builds is there at once.
		public static float GetStreamProgressForLevel(string levelName)
		{
			return levels.ContainsKey(levelName) ? 1 : 0;
		}

		// The level loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		// One frame: Start once for each enabled behaviour of an active object that has not
		// started, then Update for each, in the order the objects were made; then the objects
		// whose Destroy time has come go, and then a level asked for loads.
		public static void RunFrame()
		{
			Time.time += Time.deltaTime;
			Input.NextFrame();
			GameObject[] inFrame = GameObject.all.ToArray();
			foreach (string message in new[] { "Start", "Update" })
				foreach (GameObject made in inFrame)
					foreach (Behaviour part in made.components.OfType<Behaviour>().ToArray())
						// Start for a part not started yet, Update for one that has started.
						if (part.enabled && made.activeInHierarchy && part.started == (message == "Update"))
						{
							part.started = true;
							MethodInfo method = part.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
							if (method != null)
								method.Invoke(part, null);
						}
			foreach (GameObject made in GameObject.all.Where(made => made.destroyTime <= Time.time).ToArray())
				made.Remove();
			if (levelToLoad == null)
				return;
			loadedLevelName = levelToLoad;
			levelToLoad = null;
			foreach (GameObject made in GameObject.all.Where(made => made.transform.parent == null && !made.keptOnLoad).ToArray())
				made.Remove();
			if (levels.ContainsKey(loadedLevelName))
				levels[loadedLevelName]();
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		static bool clicked, down;

		// In pixels, from the bottom left.
		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		// The host's click: the button is down in the next frame.
		public static void Click(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			clicked = true;
		}

		internal static void NextFrame()
		{
			down = clicked;
			clicked = false;
		}
	}

	// Kept for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			return ints.ContainsKey(key) ? ints[key] : defaultValue;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
