// The scene table's board scenes: classic and challenge (2-4, 8-10), two players (5-7), shapes
// (11-13) and the tutorial (14, 15), each built in code as its scripts expect.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The first board row sits on the seventh line of the screen, the score squares above it.
	const float boardTop = 3.244f;
	/// <summary>
	/// The y values of the two scoreboard rows, TIME and MOVES above BEST and FEWEST; TwoPlayer and
	/// Tutorial also put their markers and titles on topLine.
	/// </summary>
	const float topLine = 4.516f;
	const float secondLine = 4.304f;

	/// <summary>The scoreboard texts, the back label, the result text and the trophy of one board.</summary>
	class Panel
	{
		public GameObject title, title2, back, gameTime, bestTime, moveText, highScoreText, result, trophy;
		public GameObject[] other;
	}

	/// <summary>
	/// Each value sits right of its label (-2 to -0.9, 0.7 to 1.9). The result and trophy sit at x
	/// 7, where gameOver sends the camera (cameraAnimator.targetX = 7) when a round ends.
	/// </summary>
	static Panel MakePanel()
	{
		Panel p = new Panel();
		p.other = new[] { Text("timeLabel", "TIME", -2f, topLine), Text("movesLabel", "MOVES", 0.7f, topLine) };
		p.gameTime = Text("gameTime", "", -0.9f, topLine);
		p.moveText = Text("moveText", "", 1.9f, topLine);
		p.title = Text("scoreboardTitle", "BEST", -2f, secondLine);
		p.bestTime = Text("bestTime", "", -0.9f, secondLine);
		p.title2 = Text("scoreboardTitle2", "FEWEST", 0.7f, secondLine);
		p.highScoreText = Text("highScoreText", "", 1.9f, secondLine);
		// (-2.2, 3.7) matches where butonController keeps Back, relative to the camera, while a
		// round runs; once the round ends it moves Back away.
		p.back = Text("back", "back", -2.2f, 3.7f);
		p.result = Text("ScoreboardText", "", 7f, 1f);
		// The trophy starts at y 7; on a win gameOver sets its targetY to 3.3, so
		// movementController eases it down into view.
		p.trophy = Moving(SpriteObject("Trophy", "TROPHY", 7f, 7f));
		return p;
	}

	/// <summary>Points a scoreboard (the classic or the shape one: the same fields) at the board's keys and texts.</summary>
	static T Scoreboard<T>(T scores, string key, Panel p)
	{
		(string, object)[] fields = {
			("BTM", "bestTimeMinutes" + key), ("BTS", "bestTimeSeconds" + key), ("HS", "highScore" + key),
			("gameTime", p.gameTime), ("bestTime", p.bestTime), ("moveText", p.moveText), ("highScoreText", p.highScoreText),
		};
		// GetField looks up public fields by name on T, so any T with these public fields works. A
		// missing name gives null, and SetValue then throws. With key "12C", BTM gets
		// "bestTimeMinutes12C" and HS gets "highScore12C".
		foreach ((string name, object value) in fields) typeof(T).GetField(name).SetValue(scores, value);
		return scores;
	}

	static Button[] ColorButtons(string prefix, Action<int> move, params Action[] after)
	{
		Button[] buttons = new Button[8];
		for (int i = 0; i < 8; i++)
		{
			// color is copied because all closures made in a for loop share the one variable i;
			// capturing i would make every button send 9, the value of i + 1 after the loop.
			int color = i + 1;
			buttons[i] = MakeButton(prefix + color, 0f, 0f, () => move(color));
			// Listeners run in the order they were added, so each after handler runs once the move
			// handler has finished.
			foreach (Action handler in after) buttons[i].onClick.AddListener(handler);
		}
		return buttons;
	}

	static void BoardOptions(GameObject board, Panel p)
	{
		setOptions options = board.AddComponent<setOptions>();
		// The order must be 0 to 3. hexRendererShape finds setOptions with GetComponent and picks
		// index (colorScheme != drawEdges ? 1 : 0) + 2 * colorBlind, so the default prefs (0, 1,
		// 0) pick 1, the edged normal prefab.
		options.hexColors = HexPrefabs(0, 1, 2, 3);
		options.hexBarActive = BarActive();
		options.hexBarInactive = BarInactive();
		options.darkColor = dark;
		options.lightColor = light;
		options.scoreboardTitle = p.title;
		options.scoreboardTitle2 = p.title2;
		options.scoreboardBack = p.back;
		options.otherText = p.other;
	}

	// ---- 2-4 classic, 8-10 challenge ----

	static void Classic(int size, bool challenge)
	{
		// The camera is animated because gameOver.Update sets targetX on Camera.main's
		// cameraAnimator when the round ends.
		MakeCamera(true);
		// int plus string concatenates: size 12 gives "12C" in challenge mode and "12" in classic,
		// so each size and mode gets its own set of record keys.
		string key = size + (challenge ? "C" : "");
		GameObject square = Make("HEXBAR", -100f, 0f);
		Setter(square, Sprites("o", "x"));
		Panel p = MakePanel();
		GameObject board = Make("Board", 0f, 0f);
		BoardOptions(board, p);
		hexRenderer hexes = board.AddComponent<hexRenderer>();
		hexes.xLimit = hexes.yLimit = size;
		hexes.chalangeMode = challenge;
		hexes.xDistance = HexSpacing(size);
		hexes.yDistance = 0.212f;
		hexes.verticalDistance = 0.424f;
		hexes.startPosition = new Vector2(BoardLeft(size), boardTop);
		// Column spacing shrinks with size while the row step stays 0.424: size 8 gives scale 1
		// and spacing 0.546, 12 gives 0.667 and 0.364, and 16 gives 0.5 and 0.182.
		hexes.hexScale = new Vector2(8f / size, 8f / size);
		scoreRenderer squares = board.AddComponent<scoreRenderer>();
		squares.Square = square;
		squares.startPosition = new Vector2(-1.3f, 3.88f);
		squares.xDistance = 0.364f;
		squares.yDistance = 0.212f;
		scoreboardControl scores = Scoreboard(board.AddComponent<scoreboardControl>(), key, p);
		// gameOver reads hexRenderer.score and scoreRenderer.scoreLimit with GetComponent every
		// frame, so all three components must share this object.
		gameOver end = board.AddComponent<gameOver>();
		end.ScoreboardText = p.result;
		end.Trophy = p.trophy;
		end.endSound = new AudioClip("end");
		// butonController's Start and Update use Retry, Return, Back and the colour buttons, and
		// Update also finds gameOver and levelLoad on this object; all of these are set further
		// down this method.
		butonController buttons = board.AddComponent<butonController>();
		levelLoad load = board.AddComponent<levelLoad>();
		load.Trophy = p.trophy;
		load.startupSound = new AudioClip("start");
		admobController ads = board.AddComponent<admobController>();
		buttons.colorButtons = ColorButtons("", hexes.CheckForColor, squares.setScore);
		// No field keeps the undo button, so butonController never disables it; its listeners undo
		// the move first, then the score.
		MakeButton("undo", 0f, 0f, hexes.redoMove, squares.redoScore);
		buttons.Retry = MakeButton("retry", 7f, -3f, load.restartLevel, scores.restartScoreboard, ads.showAdd);
		buttons.Return = MakeButton("return", 7f, -3f, load.returnToMenu);
		buttons.Back = AddButton(p.back, load.returnToMenu);
	}

	// ---- 11-13 shapes ----

	static void Shape(string key, string[] rows)
	{
		MakeCamera(true);
		GameObject square = Make("HEXBAR", -100f, 0f);
		Setter(square, Sprites("o", "x"));
		Panel p = MakePanel();
		GameObject board = Make("Board", 0f, 0f);
		BoardOptions(board, p);
		hexRendererShape hexes = board.AddComponent<hexRendererShape>();
		hexes.shape = rows;
		// Spacing and the left edge follow the first row's width. The three shapes are all 9 wide,
		// giving spacing 0.546 and a left edge of -(8 * 0.546) / 2 - 0.091 = -2.275. hexScale
		// keeps its default of (1, 1).
		hexes.xDistance = HexSpacing(rows[0].Length);
		hexes.yDistance = 0.212f;
		hexes.verticalDistance = 0.424f;
		hexes.startPosition = new Vector2(BoardLeft(rows[0].Length), boardTop);
		scoreRendererShape squares = board.AddComponent<scoreRendererShape>();
		squares.Square = square;
		squares.startPosition = new Vector2(-1.3f, 3.88f);
		scoreboardControlShape scores = Scoreboard(board.AddComponent<scoreboardControlShape>(), key, p);
		// hexRendererShape sets gameWon on this component through GetComponent once every '#' cell
		// is selected.
		gameOverShape end = board.AddComponent<gameOverShape>();
		end.ScoreboardText = p.result;
		end.Trophy = p.trophy;
		butonControllerShape buttons = board.AddComponent<butonControllerShape>();
		levelLoadShape load = board.AddComponent<levelLoadShape>();
		load.Trophy = p.trophy;
		load.startupSound = new AudioClip("start");
		soundControllerShape sounds = board.AddComponent<soundControllerShape>();
		sounds.sfxArray = Clips("move", 20);
		sounds.endSound = new AudioClip("end");
		sounds.maxScore = 20;
		admobController ads = board.AddComponent<admobController>();
		// resetBoard deals Random.Range(1, 9) over the ten-sprite alphabets, which in Unity gives
		// 1 to 8, the same numbers these buttons send. The listeners fill first, then play the
		// sound, then update the squares.
		buttons.colorButtons = ColorButtons("", hexes.CheckForColor, sounds.playSound, squares.setScore);
		buttons.Retry = MakeButton("retry", 7f, -3f, load.restartLevel, scores.restartScoreboard, ads.showAdd);
		buttons.Return = MakeButton("return", 7f, -3f, load.returnToMenu);
		buttons.Back = AddButton(p.back, load.returnToMenu);
	}

	// ---- 5-7 two players ----

	static void TwoPlayer(int size)
	{
		MakeCamera(true);
		// 0.424 is the row step set below, so this line lies size + 1 steps under boardTop: size 8
		// gives 3.244 - 3.392 - 0.424 = -0.572.
		float bottomLine = boardTop - 0.424f * size - 0.424f;
		GameObject one = Make("HEXBAR", -2.4f, topLine);
		Setter(one, Sprites("o", "x"));
		GameObject two = Make("HEXBAR2", 2.4f, bottomLine);
		Setter(two, Sprites("o", "x"));
		GameObject board = Make("Board", 0f, 0f);
		setOptions2Player options = board.AddComponent<setOptions2Player>();
		options.hexColors = HexPrefabs(0, 1, 2, 3);
		options.hexBarActive = BarActive();
		options.hexBarInactive = BarInactive();
		options.darkColor = dark;
		options.lightColor = light;
		options.scoreboardTitle = Text("scoreboardTitle", "PLAYER 1", -1.2f, topLine);
		options.scoreboardTitle2 = Text("scoreboardTitle2", "PLAYER 2", 1.2f, bottomLine);
		options.scoreboardBack = Text("scoreboardBack", "VS", 0.9f, topLine);
		hexRenderer2Player hexes = board.AddComponent<hexRenderer2Player>();
		hexes.xLimit = hexes.yLimit = size;
		hexes.xDistance = HexSpacing(size);
		hexes.yDistance = 0.212f;
		hexes.verticalDistance = 0.424f;
		hexes.startPosition = new Vector2(BoardLeft(size), boardTop);
		hexes.hexScale = new Vector2(8f / size, 8f / size);
		butonController2Player buttons = board.AddComponent<butonController2Player>();
		buttons.hexPlayerOne = one;
		buttons.hexPlayerTwo = two;
		gameOver2Player end = board.AddComponent<gameOver2Player>();
		Text("result1", "PLAYER 1", 7f, 2.5f);
		end.GameOverP1 = Text("GameOverP1", "", 7f, 2f);
		Text("result2", "PLAYER 2", 7f, -1.5f);
		end.GameOverP2 = Text("GameOverP2", "", 7f, -2f);
		levelLoad2Player load = board.AddComponent<levelLoad2Player>();
		load.startupSound = new AudioClip("start");
		SoundController2Player sounds = board.AddComponent<SoundController2Player>();
		sounds.sfxArray = Clips("move", 20);
		sounds.endSound = new AudioClip("end");
		sounds.maxScore = 20;
		admobController ads = board.AddComponent<admobController>();
		// The prefixes "a" and "b" give the sets a1 to a8 and b1 to b8, so the two players'
		// buttons have distinct names.
		buttons.colorButtons = ColorButtons("a", hexes.CheckForColor, sounds.playSound);
		buttons.colorButtons2 = ColorButtons("b", hexes.CheckForColor2, sounds.playSound);
		buttons.Retry = MakeButton("retry", 7f, -3f, load.restartLevel, ads.showAdd);
		buttons.Return = MakeButton("return", 7f, -3f, load.returnToMenu);
	}

	// ---- 14, 15 tutorial ----

	static void Tutorial(int next, bool challenge)
	{
		MakeCamera(true);
		GameObject bar = Make("HEXBAR", -2.2f, topLine);
		Setter(bar, Sprites("o"));
		GameObject title = Text("title", challenge ? "TUTORIAL 2: BLOCKED" : "TUTORIAL 1", 0.2f, topLine);
		title.AddComponent<opacityController>();
		GameObject board = Make("Board", 0f, 0f);
		setOptionsTutorial options = board.AddComponent<setOptionsTutorial>();
		options.hexColors = HexPrefabs(1, 3);
		options.hexBarActive = Sprites("o", "u");
		hexRendererTutorial hexes = board.AddComponent<hexRendererTutorial>();
		hexes.xLimit = hexes.yLimit = 6;
		// Scene 14 passes 15 and scene 15 passes 0, so tutorial 1 leads to tutorial 2, which leads
		// to the main menu.
		hexes.levelLoad = next;
		hexes.chalangeMode = challenge;
		hexes.xDistance = HexSpacing(6);
		hexes.yDistance = 0.212f;
		hexes.verticalDistance = 0.424f;
		hexes.startPosition = new Vector2(BoardLeft(6), boardTop);
		soundControllerTutorial sounds = board.AddComponent<soundControllerTutorial>();
		sounds.sfxArray = Clips("move", 20);
		sounds.endSound = new AudioClip("end");
		sounds.maxScore = 20;
		tutorialTextScript texts = board.AddComponent<tutorialTextScript>();
		texts.text01 = Text("hint1", challenge ? "Blocked tiles stay out:\nfill all the rest" : "Pick a colour to grow\nthe region from the corner", 0f, -1.5f);
		texts.text01.AddComponent<opacityController>();
		texts.text02 = Text("hint2", "Now fill the whole board!", 0f, -2.5f);
		// hint2 starts transparent with target 0, so it stays hidden until its targetOpacity is
		// raised. If it started opaque, it would fade out over one second at the default speed of
		// 1.
		texts.text02.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 0f);
		texts.text02.AddComponent<opacityController>().targetOpacity = 0f;
		tutorialScript tutorial = board.AddComponent<tutorialScript>();
		tutorial.text = title;
		tutorial.button = Moving(SpriteObject("skip", "SKIP >", 1.8f, -4f));
		ColorButtons("", hexes.CheckForColor, sounds.playSound, texts.setNextText);
		MakeButton("reset", 0f, 0f, hexes.resetBoard);
		// SKIP passes the same next scene that hexRendererTutorial receives as levelLoad.
		AddButton(tutorial.button, () => tutorial.goToNextTutorial(next));
	}
}
