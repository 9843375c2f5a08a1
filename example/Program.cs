using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Plays Unity's part: loads the scenes, runs the frames, shows the GUI as text and takes typed
	/// commands, one a line: click N|TEXT, key KEY, wait SECONDS, send OBJECT MESSAGE, quit.
	/// </summary>
	public static class Game
	{
		public static void Start(string scene)
		{
			Engine.Boot(Scenes.BuildList(), Scenes.Assets, scene);
		}

		/// <summary>Runs one command and returns what happened since the last one, then the screen.</summary>
		public static string Do(string command)
		{
			string[] words = command.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			KeyCode key;
			float seconds;
			switch (words[0])
			{
				case "click":
					if (!Engine.Click(argument))
						return "no button " + argument + "\n" + Report();
					Engine.Frame();
					Engine.Frame();
					break;
				case "key":
					if (!Enum.TryParse(argument, out key))
						return "no key " + argument + "\n" + Report();
					Engine.Press(key);
					break;
				case "wait":
					if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
						return "wait needs seconds\n" + Report();
					Engine.Run(seconds);
					break;
				case "send":
					int split = argument.LastIndexOf(' ');
					GameObject target = split > 0 ? GameObject.Find(argument.Substring(0, split)) : null;
					if (!target)
						return "no object " + (split > 0 ? argument.Substring(0, split) : argument) + "\n" + Report();
					target.SendMessage(argument.Substring(split + 1));
					Engine.Frame();
					break;
				default:
					return "commands: click N|TEXT, key KEY, wait SECONDS, send OBJECT MESSAGE, quit\n" + Report();
			}
			return Report();
		}

		public static string Report()
		{
			string events = string.Concat(Engine.Events.Select(e => e + "\n"));
			Engine.Events.Clear();
			return events + "== " + Engine.LoadedScene + " ==\n" + string.Join("\n", Engine.Screen) + "\n";
		}
	}

	static class Program
	{
		static void Main(string[] args)
		{
			try
			{
				Game.Start(args.Length > 0 ? args[0] : null);
			}
			catch (ArgumentException e)
			{
				Console.Error.WriteLine(e.Message);
				Environment.Exit(1);
			}
			Console.Write(Game.Report());
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
				if (line.Trim().Length > 0)
					Console.Write("> " + line.Trim() + "\n" + Game.Do(line));
		}
	}
}
