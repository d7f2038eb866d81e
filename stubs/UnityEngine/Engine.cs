// Stand-in for the UnityEngine game engine's player loop and renderer: it holds the loaded scene,
// runs frames (Start, Update, OnGUI, due Invokes, then a requested scene change), routes button
// presses, and draws what the camera sees as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		public const float frameTime = 1f / 60f;
		const float charWidth = 0.182f;
		const float lineHeight = 0.212f;

		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		/// <summary>Makes the objects of the scene with that index; the host sets it.</summary>
		public static Action<int> buildScene;
		public static TextWriter output = Console.Out;
		public static int loadedLevel;
		public static float time;
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static bool cancelHeld;
		internal static Camera mainCamera;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Print(string line) { output.WriteLine(line); }

		/// <summary>A prefab: a GameObject outside the scene, to be copied with Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>The scene's objects and pending Invokes go; the builder makes the new ones.</summary>
		public static void LoadLevel(int index)
		{
			objects.Clear();
			components.Clear();
			invokes.Clear();
			mainCamera = null;
			pendingLevel = -1;
			loadedLevel = index;
			buildScene(index);
		}

		/// <summary>One frame; true when it ended in a scene change.</summary>
		public static bool Frame()
		{
			for (int i = 0; i < components.Count; i++)
			{
				if (components[i].started) continue;
				components[i].started = true;
				Call(components[i], "Start");
			}
			int count = components.Count;
			for (int i = 0; i < count; i++)
				if (components[i].started) Call(components[i], "Update");
			for (int i = 0; i < count; i++)
				if (components[i].started) Call(components[i], "OnGUI");
			time += frameTime;
			List<Pending> due = invokes.FindAll(p => p.due <= time + 0.0001f);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Pending p in due)
			{
				invokes.Remove(p);
				Call(p.target, p.method);
			}
			cancelHeld = false;
			if (pendingLevel < 0) return false;
			LoadLevel(pendingLevel);
			return true;
		}

		/// <summary>
		/// Runs that much game time, a frame each 1/60 s, until Application.Quit; a scene loaded at
		/// the end gets its first frame too, as the screen shows a scene only after that.
		/// </summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameTime);
			bool loaded = false;
			for (int i = 0; (i < frames || loaded) && !quit; i++) loaded = Frame();
		}

		/// <summary>The back key, held for the next frame.</summary>
		public static void Cancel() { cancelHeld = true; }

		/// <summary>Clicks the scene's button of that name; a disabled one does nothing.</summary>
		public static void Press(string name)
		{
			Button button = objects.Find(o => o.name == name && o.GetComponent<Button>() != null)?.GetComponent<Button>();
			if (button == null)
				Print("no button: " + name);
			else if (button.interactable)
				Report(() => button.onClick.Invoke());
		}

		static void Call(Component target, string method)
		{
			if (!methods.TryGetValue((target.GetType(), method), out MethodInfo info))
			{
				for (Type t = target.GetType(); info == null && t != typeof(Component); t = t.BaseType)
					info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(target.GetType(), method)] = info;
			}
			if (info != null) Report(() => info.Invoke(target, null));
		}

		/// <summary>An exception is printed as the engine's console does, and the game goes on.</summary>
		static void Report(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Debug.Log(e.GetType().FullName + ": " + e.Message);
			}
		}

		/// <summary>What the camera sees: sprites by name and texts, each at its place, then the buttons.</summary>
		public static string Screen()
		{
			StringBuilder screen = new StringBuilder();
			Camera camera = mainCamera;
			Color bg = camera.backgroundColor;
			screen.AppendFormat("scene {0}  background #{1:X2}{2:X2}{3:X2}\n", loadedLevel, (int)Math.Round(bg.r * 255), (int)Math.Round(bg.g * 255), (int)Math.Round(bg.b * 255));
			float halfHeight = camera.orthographicSize;
			float halfWidth = halfHeight * UnityEngine.Screen.width / UnityEngine.Screen.height;
			int columns = (int)(2 * halfWidth / charWidth);
			int rows = (int)(2 * halfHeight / lineHeight);
			char[][] grid = new char[rows][];
			for (int r = 0; r < rows; r++) grid[r] = new string(' ', columns).ToCharArray();
			float left = camera.transform.position.x - halfWidth;
			float top = camera.transform.position.y + halfHeight;
			foreach (GameObject o in objects)
			{
				Vector3 p = o.transform.position;
				SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
				TextMesh text = o.GetComponent<TextMesh>();
				string shown = sprite != null && sprite.sprite != null ? sprite.sprite.name : text != null && text.color.a > 0f ? text.text : null;
				if (string.IsNullOrEmpty(shown)) continue;
				string[] lines = shown.Split('\n');
				int row = (int)Math.Floor((top - p.y) / lineHeight);
				for (int l = 0; l < lines.Length; l++, row++)
				{
					int column = (int)Math.Floor((p.x - left) / charWidth) - lines[l].Length / 2;
					for (int c = 0; c < lines[l].Length; c++)
						if (row >= 0 && row < rows && column + c >= 0 && column + c < columns) grid[row][column + c] = lines[l][c];
				}
			}
			foreach (char[] line in grid) screen.Append(new string(line).TrimEnd()).Append('\n');
			screen.Append("buttons:");
			foreach (GameObject o in objects)
			{
				Button button = o.GetComponent<Button>();
				if (button != null) screen.Append(' ').Append(button.interactable ? o.name : "(" + o.name + ")");
			}
			return screen.Append('\n').ToString();
		}
	}
}
