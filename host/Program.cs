// The host program: it plays the engine's part. It starts at scene 0, reads typed commands, runs
// game time after each and prints the screen.
using System;
using System.Globalization;
using UnityEngine.StandIn;

public static class Program
{
	public static void Main()
	{
		Engine.buildScene = Scenes.Build;
		Engine.LoadLevel(0);
		Engine.Run(1f);
		Console.Write(Engine.Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string argument = words.Length > 1 ? words[1].Trim() : "";
			float seconds = 1f;
			switch (words[0])
			{
				case "press": Engine.Press(argument); break;
				case "cancel": Engine.Cancel(); break;
				case "wait":
					if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					{
						Console.WriteLine("usage: wait SECONDS");
						continue;
					}
					break;
				case "look": seconds = 0f; break;
				case "quit": return;
				default:
					Console.WriteLine("commands: press NAME, cancel, wait SECONDS, look, quit");
					continue;
			}
			Engine.Run(seconds);
			if (!Engine.quit) Console.Write(Engine.Screen());
		}
	}
}
