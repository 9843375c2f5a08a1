// Stand-in for Unity's static services (Time, Input, Screen, Application, PlayerPrefs, Resources,
// Debug): only the members the game's scripts call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float timeSinceLevelLoad { get { return (float)Engine.levelTime; } }

		public static float timeScale
		{
			get { return Engine.timeScale; }
			set { Engine.timeScale = value; }
		}
	}

	public enum KeyCode { Escape, Alpha1, Alpha2, C }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.up.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static int targetFrameRate
		{
			get { return Engine.targetFrameRate; }
			set { Engine.targetFrameRate = value; }
		}

		// The load happens at the end of the frame.
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }

		public static void LoadLevel(string name)
		{
			int index = Engine.SceneIndex(name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.RequestLoad(index);
		}

		public static void Quit()
		{
			Engine.Events.Add("quit");
			Engine.QuitRequested = true;
		}

		// Nothing is fetched; the address is reported.
		public static void OpenURL(string url) { Engine.Events.Add("open: " + url); }
	}

	// Kept in a text file of key=value lines: the path in PLAYERPREFS, else playerprefs.txt here.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string path;

		internal static void Reload() { values = null; }

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
						values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (Values().TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public static class Resources
	{
		// What the example registered under that path, else null, as for a missing asset.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			return Engine.assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	// The player log is standard error; the screen is on standard output.
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
