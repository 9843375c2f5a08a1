using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs the example's real scenes the way a player does, with PlayerPrefs in a temporary file.
	/// </summary>
	public abstract class Play : IDisposable
	{
		readonly string prefs = Path.GetTempFileName();

		protected Play()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
			Console.SetError(TextWriter.Null);
		}

		public void Dispose() { File.Delete(prefs); }

		/// <summary>Saved prefs as "Key=value" lines, written before the game starts.</summary>
		protected void Prefs(params string[] lines) { File.WriteAllLines(prefs, lines); }

		protected static string Start(string scene = null)
		{
			Game.Start(scene);
			return Game.Report();
		}

		protected static string Do(params string[] commands) { return string.Concat(commands.Select(Game.Do)); }

		protected static T Find<T>(string name) where T : class
		{
			GameObject found = GameObject.Find(name);
			return found ? found.GetComponent<T>() : null;
		}

		/// <summary>Every active object of that name, oldest first.</summary>
		protected static List<GameObject> All(string name)
		{
			var found = new List<GameObject>();
			for (GameObject go = GameObject.Find(name); go; go = GameObject.Find(name))
			{
				found.Add(go);
				go.SetActive(false);
			}
			found.ForEach(go => go.SetActive(true));
			return found;
		}

		protected static string Screen { get { return string.Join("\n", Engine.Screen); } }
	}
}
