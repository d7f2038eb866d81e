using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the host's scenes as a player does: load, press, wait, then read what it shows.</summary>
static class Play
{
	static StringWriter output;

	/// <summary>A new install with these stored preferences, then that scene after its first frame.</summary>
	public static void Start(int scene, params (string key, int value)[] prefs)
	{
		Install(prefs);
		Load(scene);
	}

	/// <summary>A new install with these stored preferences.</summary>
	public static void Install(params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		output = new StringWriter();
		Engine.output = output;
		Engine.quit = false;
		Engine.buildScene = Scenes.Build;
		Random.InitState(7);
	}

	/// <summary>The scene as the program loads it, after its first frame.</summary>
	public static void Load(int scene)
	{
		Engine.LoadLevel(scene);
		Engine.Frame();
	}

	/// <summary>As the host's `press NAME`: the click, then 1 s of game time.</summary>
	public static void Press(string button, float seconds = 1f)
	{
		Engine.Press(button);
		Engine.Run(seconds);
	}

	public static void Cancel()
	{
		Engine.Cancel();
		Engine.Run(1f);
	}

	public static string Printed { get { return output.ToString(); } }
	public static string Screen { get { return Engine.Screen(); } }
	public static int Scene { get { return Engine.loadedLevel; } }

	public static T Board<T>() where T : class { return GameObject.Find("Board").GetComponent<T>(); }

	public static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	public static string SpriteOf(GameObject o) { return o.GetComponent<SpriteRenderer>().sprite.name; }

	public static float TargetX(string name) { return GameObject.Find(name).GetComponent<movementController>().targetX; }

	/// <summary>The tiles that a board renderer made, by column and row.</summary>
	public static GameObject[,] Tiles(object renderer)
	{
		return (GameObject[,])renderer.GetType().GetField("hexArray", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(renderer);
	}

	public static ColorSetter Tile(object renderer, int x, int y) { return Tiles(renderer)[x, y].GetComponent<ColorSetter>(); }

	/// <summary>Gives every tile that is not yet in a region and not blocked (9) that colour.</summary>
	public static void Paint(object renderer, int color)
	{
		foreach (GameObject tile in Tiles(renderer))
		{
			ColorSetter setter = tile == null ? null : tile.GetComponent<ColorSetter>();
			if (setter != null && !setter.isSelected && !setter.isSelected2 && setter.selectedColor != 9) setter.selectedColor = color;
		}
	}

	public static int Count(string text, string part)
	{
		int count = 0;
		for (int at = text.IndexOf(part); at >= 0; at = text.IndexOf(part, at + 1)) count++;
		return count;
	}
}
