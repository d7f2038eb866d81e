/*
 * Plays the board scenes through the Play helper as a player would. Each test installs fresh
 * preferences, loads a scene after its first frame, sets tile colours through the renderer's
 * private tile array, and presses buttons that each run a further second of game time. It then
 * checks the printed log, the text screen, the stored preferences and component fields. Play.Start
 * and Play.Install clear the preferences and output and reseed the random generator with 7, so
 * tests do not carry engine state into each other.
 */
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Scenes 2-4 classic, 8-10 challenge and 11-13 shapes, as a player plays them.</summary>
public class BoardTests
{
	/// <summary>
	/// Stored with every install; MenuTests shows that scene 0 sends a launch without this key to
	/// scene 25.
	/// </summary>
	static readonly (string, int) played = ("playedTutorial", 1);

	/// <summary>
	/// The tests expect this score square's selectedColor to follow the first counted move and to
	/// go back to 0 on undo.
	/// </summary>
	static ColorSetter FirstSquare() { return GameObject.Find("HEXBAR(Clone)").GetComponent<ColorSetter>(); }

	/// <summary>Fills the rest of the board with one colour and presses it.</summary>
	static void Win(object hexes, int color)
	{
		// Paint leaves tiles already in a region and blocked tiles alone, so one press of the
		// colour is expected to fill the board.
		Play.Paint(hexes, color);
		Play.Press(color.ToString());
	}

	[Fact]
	public void AColourPressFloodsLightsASquareAndCountsAMoveAndUndoTakesItBack()
	{
		Play.Start(2, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		Play.Paint(hexes, 5);
		// Only the start's two neighbours get colour 2, so pressing 2 should take exactly them,
		// while (1,1), still 5, stays out.
		Play.Tile(hexes, 1, 0).selectedColor = 2;
		Play.Tile(hexes, 0, 1).selectedColor = 2;
		Play.Press("2");
		Assert.True(Play.Tile(hexes, 1, 0).isSelected && Play.Tile(hexes, 0, 1).isSelected);
		Assert.False(Play.Tile(hexes, 1, 1).isSelected);
		Assert.Equal(2, Play.Tile(hexes, 0, 0).selectedColor);
		Assert.Equal(1, FirstSquare().selectedColor);
		Assert.Contains("MOVES  01", Play.Screen);
		// Undo is expected to restore the tiles, the start tile's colour 0, the first square and
		// the move count.
		Play.Press("undo");
		Assert.False(Play.Tile(hexes, 1, 0).isSelected);
		Assert.Equal(0, Play.Tile(hexes, 0, 0).selectedColor);
		Assert.Equal(0, FirstSquare().selectedColor);
		Assert.Contains("MOVES  00", Play.Screen);
		// a move that takes nothing, undone: the score stays the one before it
		Play.Press("3");
		Play.Press("undo");
		Assert.Contains("MOVES  00", Play.Screen);
	}

	[Fact]
	public void AFirstPickThatTakesNothingCountsAMove()
	{
		Play.Start(2, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		Play.Paint(hexes, 5);
		// With every tile painted 5, pressing 3 takes nothing, yet the count goes to 01.
		Play.Press("3");
		Assert.Contains("MOVES  01", Play.Screen);
		Assert.Equal(1, FirstSquare().selectedColor);
		Play.Tile(hexes, 1, 0).selectedColor = 2;
		Play.Press("2");
		Assert.Contains("MOVES  02", Play.Screen);
		// Engine.Report prints a thrown exception's full type name, so any exception would put
		// "Exception" into the output.
		Assert.DoesNotContain("Exception", Play.Printed);
	}

	[Fact]
	public void FillingTheBoardWinsStopsTheClockAndStoresTheRecords()
	{
		Play.Start(2, played);
		// Two seconds of frames before the win; the press's click comes before its own second of
		// frames, so a stopped clock still reads 00:02 three seconds later.
		Engine.Run(2f);
		Win(Play.Board<hexRenderer>(), 4);
		Assert.Contains("YOU WON!", Play.Screen);
		Assert.Equal(3.3f, GameObject.Find("Trophy").GetComponent<movementController>().targetY);
		Assert.Equal(7f, Camera.main.GetComponent<cameraAnimator>().targetX);
		// Engine.Screen puts disabled buttons in parentheses: after a win the colour buttons are
		// off and undo, retry and return are on.
		Assert.Contains("(1) (2) (3) (4) (5) (6) (7) (8) undo retry return", Play.Screen);
		Engine.Run(2f);
		Assert.Equal(1, Play.Count(Play.Printed, "sound: end"));
		Assert.Equal("00:02", Play.Text("gameTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("highScore8"));
		Assert.Equal(2, PlayerPrefs.GetInt("bestTimeSeconds8"));
		// Reloading the scene shows the stored best time and high score.
		Play.Load(2);
		Assert.Equal("00:02", Play.Text("bestTime"));
		Assert.Equal("01", Play.Text("highScoreText"));
	}

	[Fact]
	public void ReachingTheMoveLimitLoses()
	{
		Play.Start(3, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		// Diagonal bands of colours, so that each move takes exactly one band of the 12 x 12 board.
		for (int x = 0; x < 12; x++)
			for (int y = 0; y < 12; y++)
				if (x + y > 0) Play.Tile(hexes, x, y).selectedColor = (x + y) % 8 + 1;
		// Band x + y = b has colour b % 8 + 1, so press b takes band b; bands run from 1 to 22, so
		// the board is still unfilled after 20 presses.
		for (int band = 1; band <= 20; band++) Play.Press((band % 8 + 1).ToString(), 0.1f);
		Engine.Run(1f);
		Assert.Equal(20, hexes.score);
		Assert.Contains("YOU LOST!", Play.Screen);
		// A loss sends the trophy to 7, where a win sends it to 3.3.
		Assert.Equal(7f, GameObject.Find("Trophy").GetComponent<movementController>().targetY);
	}

	[Fact]
	public void RetryStartsANewBoardAndClock()
	{
		Play.Start(2, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		Win(hexes, 4);
		// The clock reads 00:01 after the 1.5 s that follow retry, so it restarted at zero.
		Play.Press("retry", 1.5f);
		Assert.Equal(0, hexes.score);
		Assert.False(Play.Tile(hexes, 1, 0).isSelected);
		Assert.Equal("00:01", Play.Text("gameTime"));
		Assert.Equal(0f, Camera.main.GetComponent<cameraAnimator>().targetX);
		Assert.Equal(7f, GameObject.Find("Trophy").GetComponent<movementController>().targetY);
		Assert.Contains("buttons: back 1 2 3 4 5 6 7 8 undo (retry) (return)", Play.Screen);
	}

	[Fact]
	public void ReturnBackAndTheBackKeyGoToTheMenu()
	{
		Play.Start(2, played);
		Play.Press("back", 1.1f);
		Assert.Equal(0, Play.Scene);
		Play.Start(4, played);
		// Cancel holds the back key for one frame only; Play.Cancel already runs a second of
		// frames.
		Play.Cancel();
		Engine.Run(0.1f);
		Assert.Equal(0, Play.Scene);
		Play.Start(10, played);
		Win(Play.Board<hexRenderer>(), 3);
		Play.Press("return", 1.1f);
		Assert.Equal(0, Play.Scene);
	}

	/// <summary>The win target leaves out exactly the blocked tiles, and none is next to a corner.</summary>
	static void AssertBlockedCounted(hexRenderer hexes)
	{
		int blocked = 0;
		foreach (GameObject tile in Play.Tiles(hexes))
			if (tile.GetComponent<ColorSetter>().selectedColor == 9) blocked++;
		Assert.Equal(blocked, hexes.nullHex);
		foreach ((int x, int y) in new[] { (1, 0), (0, 1), (6, 7), (7, 6) })
			Assert.NotEqual(9, Play.Tile(hexes, x, y).selectedColor);
	}

	[Fact]
	public void ChallengeLeavesBlockedTilesOutOfTheFillAlsoAfterRetry()
	{
		// Boards from several seeds, so that some start tile and some corner's neighbour roll a 9.
		for (int seed = 1; seed <= 12; seed++)
		{
			Play.Install(played);
			// Install reseeds with 7, so this seed has to come after it and before the load.
			Random.InitState(seed);
			Play.Load(8);
			hexRenderer hexes = Play.Board<hexRenderer>();
			Assert.True(hexes.nullHex > 0);
			AssertBlockedCounted(hexes);
			Win(hexes, 2);
			Assert.True(Play.Board<gameOver>().gameWon);
			Play.Press("retry");
			// Retry builds a new board, so the count is checked again.
			AssertBlockedCounted(hexes);
		}
	}

	[Fact]
	public void AShapeBoardIsPlayedWonLostAndRecordedWithItsSounds()
	{
		Play.Start(11, played);
		Assert.Contains("sound: start", Play.Printed);
		hexRendererShape hexes = Play.Board<hexRendererShape>();
		Play.Paint(hexes, 2);
		// This one tile keeps colour 3, so pressing 2 leaves it out and the board is not won until
		// 3 is pressed.
		Play.Tile(hexes, 4, 8).selectedColor = 3;
		Play.Press("2");
		Assert.False(Play.Board<gameOverShape>().gameWon);
		Assert.Contains("sound: move 1", Play.Printed);
		Play.Press("3");
		Assert.Contains("YOU WON!", Play.Screen);
		Engine.Run(1f);
		Assert.Equal(1, Play.Count(Play.Printed, "sound: end"));
		Assert.Equal(2, PlayerPrefs.GetInt("highScoreHex"));
		Play.Press("retry");
		Assert.Equal(0, hexes.score);
		// The score is set straight to the limit; a short run is enough for the end check to show
		// the loss.
		hexes.score = 20;
		Engine.Run(0.1f);
		Assert.Equal("YOU LOST!", Play.Text("ScoreboardText"));
		Play.Press("back", 1.1f);
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void TheBackKeyLeavesAShapeBoard()
	{
		Play.Start(13, played);
		Play.Cancel();
		Engine.Run(0.1f);
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void TheAdShowsOnTheRetryAfterThreeAndThatRetryKeepsTheBoard()
	{
		Play.Start(3, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		for (int retry = 1; retry <= 3; retry++)
		{
			Win(hexes, 1);
			Play.Press("retry");
			Assert.False(Play.Board<gameOver>().gameEnd);
		}
		// Only the fourth retry is expected to show the interstitial, and that retry leaves the
		// game ended; a further press starts the board anew.
		Win(hexes, 1);
		Play.Press("retry");
		Assert.Equal(1, Play.Count(Play.Printed, "ad: interstitial shown"));
		Assert.True(Play.Board<gameOver>().gameEnd);
		Play.Press("retry");
		Assert.False(Play.Board<gameOver>().gameEnd);
	}

	[Fact]
	public void WithAdsOffNoAdShows()
	{
		Play.Install(played);
		Engine.LoadLevel(11);
		// Set between the load and the first frame, so the setting is in place before Start runs.
		Play.Board<admobController>().enableAds = false;
		Engine.Frame();
		hexRendererShape hexes = Play.Board<hexRendererShape>();
		for (int retry = 1; retry <= 5; retry++)
		{
			Win(hexes, 1);
			Play.Press("retry");
			Assert.False(Play.Board<gameOverShape>().gameEnd);
		}
		Assert.DoesNotContain("ad:", Play.Printed);
	}

	[Theory]
	[InlineData(0, 1, 0, "#363636", "0", "o")]
	[InlineData(0, 0, 0, "#363636", "a", "O")]
	[InlineData(1, 1, 0, "#EDEDED", "a", "O")]
	[InlineData(1, 0, 1, "#EDEDED", "A", "u")]
	public void TheOptionsPickTheBackgroundTheTilesAndTheScoreSquares(int scheme, int edges, int colorBlind, string background, string startTile, string square)
	{
		Play.Start(2, played, ("colorScheme", scheme), ("drawEdges", edges), ("colorBlind", colorBlind));
		Assert.StartsWith("scene 2  background " + background, Play.Screen);
		Assert.Equal(startTile, Play.SpriteOf(Play.Tiles(Play.Board<hexRenderer>())[0, 0]));
		Assert.Equal(square, Play.SpriteOf(GameObject.Find("HEXBAR(Clone)")));
		// The scoreboard title's red channel is 1 for scheme 0 and 0.21 otherwise.
		Assert.Equal(scheme == 0 ? 1f : 0.21f, GameObject.Find("scoreboardTitle").GetComponent<TextMesh>().color.r);
	}
}
