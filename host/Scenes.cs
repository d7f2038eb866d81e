// The scene table: the engine loads scenes from files; here each scene is built in code, with the
// components, field values, placeholder sprites (a name, no art) and button wiring its scripts need.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Shared by every scene: the camera background uses dark, and each options component gets both
	/// colours.
	/// </summary>
	static readonly Color dark = new Color(0.21f, 0.21f, 0.21f);
	static readonly Color light = new Color(0.93f, 0.93f, 0.93f);

	/// <summary>
	/// Sizes follow 8 + 4 * offset: index 3 builds a 12 classic board, 7 a 16 two-player board, and
	/// 10 a 16 challenge board. An index with no case, such as 16 to 22 or 24, throws
	/// ArgumentException.
	/// </summary>
	public static void Build(int index)
	{
		switch (index)
		{
			case 0: MainMenu(); break;
			case 1: Options(); break;
			case 2: case 3: case 4: Classic(8 + 4 * (index - 2), false); break;
			case 5: case 6: case 7: TwoPlayer(8 + 4 * (index - 5)); break;
			case 8: case 9: case 10: Classic(8 + 4 * (index - 8), true); break;
			// Every row is 9 characters wide. hexRendererShape starts the region at the first '#'
			// in reading order: here row 0, column 3; for X, column 0; for I, column 2.
			case 11: Shape("Hex", new[] { "...###...", ".#######.", "#########", "#########", "#########", "#########", "#########", "..#####..", "....#...." }); break;
			case 12: Shape("X", new[] { "##.....##", "##.....##", "..##.##..", "..##.##..", "...###...", "...###...", "..##.##..", ".##...##.", ".##...##.", "#.......#" }); break;
			case 13: Shape("I", new[] { "..##.##..", "...###...", "##.###.##", "..#####..", "...###...", "#########", "...###...", "...###...", ".#######.", "#...#...#", "....#...." }); break;
			case 14: Tutorial(15, false); break;
			case 15: Tutorial(0, true); break;
			case 23: Support(); break;
			case 25: ColorBlindQuestion(); break;
			default: throw new ArgumentException("no scene " + index);
		}
	}

	// ---- helpers ----

	static GameObject Make(string name, float x, float y)
	{
		// Every new GameObject joins the loaded scene, so each object built here is in the scene
		// at once.
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0f);
		return o;
	}

	static GameObject SpriteObject(string name, string sprite, float x, float y)
	{
		GameObject o = Make(name, x, y);
		// A null sprite name leaves the renderer empty. MainMenu does this for its logo and
		// buttons, whose sprites go to setMenuOptions instead.
		o.AddComponent<SpriteRenderer>().sprite = sprite == null ? null : new Sprite(sprite);
		return o;
	}

	static GameObject Text(string name, string text, float x, float y)
	{
		GameObject o = Make(name, x, y);
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	static GameObject Moving(GameObject o)
	{
		// movementController copies the position into its targets in Start, so the object stays
		// where it was placed until a script changes a target.
		o.AddComponent<movementController>();
		return o;
	}

	static Sprite[] Sprites(params string[] names)
	{
		return Array.ConvertAll(names, n => new Sprite(n));
	}

	static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		// A count of 20 gives the names "move 0" to "move 19".
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(name + " " + i);
		return clips;
	}

	static ColorSetter Setter(GameObject o, Sprite[] sprites)
	{
		// Objects from Make have no renderer, so one is added; an object that already has a
		// renderer keeps it rather than getting a second one.
		if (o.GetComponent<SpriteRenderer>() == null) o.AddComponent<SpriteRenderer>();
		ColorSetter setter = o.AddComponent<ColorSetter>();
		setter.hexColors = sprites;
		return setter;
	}

	static Button MakeButton(string name, float x, float y, params Action[] handlers)
	{
		return AddButton(Make(name, x, y), handlers);
	}

	static Button AddButton(GameObject o, params Action[] handlers)
	{
		Button button = o.AddComponent<Button>();
		// Listeners are added in the order given, and a click runs them in that order.
		foreach (Action handler in handlers) button.onClick.AddListener(handler);
		return button;
	}

	/// <summary>Every scene's camera carries cameraController with the scene's Canvas.</summary>
	static void MakeCamera(bool animated)
	{
		// Camera.main is the first Camera attached in the scene, so every builder calls MakeCamera
		// first. Only board scenes pass true, since gameOver looks for cameraAnimator on that
		// camera.
		GameObject o = Make("Main Camera", 0f, 0f);
		Camera camera = o.AddComponent<Camera>();
		camera.backgroundColor = dark;
		cameraController controller = o.AddComponent<cameraController>();
		controller.mainCamera = camera;
		controller.mainCanvas = Make("Canvas", 0f, 0f).AddComponent<Canvas>();
		if (animated) o.AddComponent<cameraAnimator>();
	}

	/// <summary>
	/// The four hex prefabs, as hexRenderer picks them: 0 normal without edges, 1 normal with
	/// edges, 2 colour-blind without edges, 3 colour-blind with edges. Each tile is drawn as one
	/// character of its prefab's alphabet, indexed by colour: 0 the player's colour, 9 blocked.
	/// </summary>
	static GameObject[] HexPrefabs(params int[] variants)
	{
		// Each alphabet has ten characters, one sprite for each colour 0 to 9. HexPrefabs(1, 3)
		// therefore gives "0123456789" and "ABCDEFGHIJ", the edged normal and colour-blind sets.
		string[] alphabets = { "abcdefghij", "0123456789", "KLMNOPQRST", "ABCDEFGHIJ" };
		GameObject[] prefabs = new GameObject[variants.Length];
		for (int i = 0; i < variants.Length; i++)
		{
			prefabs[i] = Engine.Prefab("HEX");
			Setter(prefabs[i], Sprites(Array.ConvertAll(alphabets[variants[i]].ToCharArray(), c => c.ToString())));
			prefabs[i].AddComponent<SpriteShadow>();
		}
		return prefabs;
	}

	// Score squares and turn markers: active and inactive sprites for the four looks, in
	// setOptions' order.
	static Sprite[] BarActive() { return Sprites("o", "O", "u", "U"); }
	/// <summary>
	/// The inactive sprites pair by index with BarActive: o with x, O with X, u with k, and U with
	/// K.
	/// </summary>
	static Sprite[] BarInactive() { return Sprites("x", "X", "k", "K"); }

	/// <summary>Places the board so that every hex has its own place on the screen.</summary>
	static float HexSpacing(int columns) { return columns <= 9 ? 0.546f : columns <= 13 ? 0.364f : 0.182f; }

	/// <summary>
	/// The outer centres lie (columns - 1) * spacing apart, half on each side of 0, then 0.091
	/// further left. For 12 columns this gives -(11 * 0.364) / 2 - 0.091 = -2.093.
	/// </summary>
	static float BoardLeft(int columns)
	{
		float spacing = HexSpacing(columns);
		return -(columns - 1) * spacing / 2f - 0.091f;
	}

	// ---- 0: main menu ----

	static void MainMenu()
	{
		MakeCamera(false);
		GameObject menu = Make("Menu", 0f, 0f);
		mainMenu main = menu.AddComponent<mainMenu>();
		setMenuOptions options = menu.AddComponent<setMenuOptions>();
		options.darkColor = dark;
		options.lightColor = light;
		main.titleLogo = Moving(SpriteObject("Logo", null, 0f, 3f));
		options.Logo = Sprites("~ LOGO ~", "- logo -");
		// (scene name, field of mainMenu, field of setMenuOptions, label, slot); the first group shows.
		string[,] groups = {
			{ "PlayButton", "playButton", "playButton", "PLAY" }, { "VSButton", "vsButton", "VSButton", "VS" },
			{ "TutorialButton", "tutorialButton", "tutorialButton", "TUTORIAL" }, { "OptionsButton", "optionsButton", "optionsButton", "OPTIONS" },
			{ "classicButton", "classicButton", "classicButton", "CLASSIC" }, { "shapeButton", "shapeButton", "shapeButton", "SHAPES" },
			{ "back1Button", "back1Button", "back1Button", "BACK" }, { "challengeButton", "challengeButton", "challengeButton", "CHALLENGE" },
			{ "8GreenButton", "Green8Button", "Green8Button", "8x8" }, { "12GreenButton", "Green12Button", "Green12Button", "12x12" },
			{ "back2Button", "back2Button", "back2Button", "BACK" }, { "16GreenButton", "Green16Button", "Green16Button", "16x16" },
			{ "hexagonButton", "hexagonButton", "hexagonButton", "HEXAGON" }, { "xshapeButton", "xshapeButton", "xshapeButton", "X" },
			{ "back3Button", "back3Button", "back3Button", "BACK" }, { "insectButton", "insectButton", "insectButton", "INSECT" },
			{ "8RedButton", "Red8Button", "Red8Button", "8x8 C" }, { "12RedButton", "Red12Button", "Red12Button", "12x12 C" },
			{ "back4Button", "back4Button", "back4Button", "BACK" }, { "16RedButton", "Red16Button", "Red16Button", "16x16 C" },
			{ "8CyanButton", "Cyan8Button", "Cyan8Button", "8x8 VS" }, { "12CyanButton", "Cyan12Button", "Cyan12Button", "12x12 VS" },
			{ "back5Button", "back5Button", "back5Button", "BACK" }, { "16CyanButton", "Cyan16Button", "Cyan16Button", "16x16 VS" },
		};
		// The 24 rows make six groups of four, with slot = i % 4. Even slots go left and odd slots
		// go right; slots 0 and 1 sit at y 0.5, and slots 2 and 3 at y -1. The first group sits at
		// x ±1.3 and the rest at ±7, so i = 9 (12x12) lands at (7, 0.5).
		for (int i = 0; i < groups.GetLength(0); i++)
		{
			int slot = i % 4;
			float x = (slot % 2 == 0 ? -1f : 1f) * (i < 4 ? 1.3f : 7f);
			GameObject o = Moving(SpriteObject(groups[i, 0], null, x, slot < 2 ? 0.5f : -1f));
			// The fields are set by name through reflection; a name missing on mainMenu or
			// setMenuOptions makes GetField return null, and SetValue then throws.
			typeof(mainMenu).GetField(groups[i, 1]).SetValue(main, o);
			// Dark scheme upper case, light scheme lower case.
			typeof(setMenuOptions).GetField(groups[i, 2]).SetValue(options, Sprites("[" + groups[i, 3] + "]", "[" + groups[i, 3].ToLowerInvariant() + "]"));
		}
		// The numbered buttons carry no sprite, just a name and one handler each.
		MakeButton("1", 0f, 0f, main.pressedButton1);
		MakeButton("2", 0f, 0f, main.pressedButton2);
		MakeButton("3", 0f, 0f, main.pressedButton3);
		MakeButton("4", 0f, 0f, main.pressedButton4);
		MakeButton("quit", 0f, 0f, main.endGame);
	}

	// ---- 1: options ----

	static void Options()
	{
		MakeCamera(false);
		GameObject screen = Make("Options", 0f, 0f);
		optionsMenu menu = screen.AddComponent<optionsMenu>();
		setOptionsOptions options = screen.AddComponent<setOptionsOptions>();
		options.darkColor = dark;
		options.lightColor = light;
		menu.board = Moving(SpriteObject("board", "OPTIONS", 0f, 3f));
		string[] names = { "dark", "light", "borders", "sound", "colour-blind" };
		GameObject[] indicators = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// The indicators stack down from y 1.8 in steps of 0.6, ending at -0.6; each has an
			// unchecked and a checked sprite.
			indicators[i] = Make(names[i] + "Indicator", 0f, 1.8f - 0.6f * i);
			Setter(indicators[i], Sprites("[ ] " + names[i], "[x] " + names[i]));
		}
		// These assignments follow the order of names, so the two lists must change together.
		menu.darkIndicator = indicators[0];
		menu.lightIndicator = indicators[1];
		menu.borderIndicator = indicators[2];
		menu.soundIndicator = indicators[3];
		menu.CBIndicator = indicators[4];
		menu.policyText = Moving(Text("policyText", "privacy policy", 0f, -3.5f));
		MakeButton("dark", 0f, 0f, menu.setDarkActive);
		MakeButton("light", 0f, 0f, menu.setLightActive);
		MakeButton("borders", 0f, 0f, menu.setBorders);
		MakeButton("sound", 0f, 0f, menu.setSound);
		MakeButton("colorblind", 0f, 0f, menu.setCB);
		MakeButton("accept", 0f, 0f, menu.acceptOptions);
		MakeButton("policy", 0f, 0f, menu.policyButtonPressed);
	}

	// ---- 23: support, 25: colour-blind question ----

	static void Support()
	{
		MakeCamera(false);
		supportController support = Make("Support", 0f, 0f).AddComponent<supportController>();
		support.supportSprite = Moving(SpriteObject("supportSprite", "SUPPORT THE GAME?", 0f, 1f));
		MakeButton("notnow", 0f, 0f, support.notNowPressed);
		MakeButton("buy", 0f, 0f, support.buyButtonPressed);
		MakeButton("rate", 0f, 0f, support.rateButtonPressed);
	}

	static void ColorBlindQuestion()
	{
		MakeCamera(false);
		CBController question = Make("ColorBlind", 0f, 0f).AddComponent<CBController>();
		question.colorBlindSprite = Moving(SpriteObject("colorBlindSprite", "ARE YOU COLOUR-BLIND?", 0f, 1f));
		MakeButton("yes", 0f, 0f, question.yesPressed);
		MakeButton("no", 0f, 0f, question.noPressed);
	}
}
