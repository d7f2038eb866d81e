/*
 * Drives the tutorial scenes 14 and 15 through the Play and Engine helpers: a test starts a scene,
 * sets tile colours with Play.Paint and Play.Tile, presses named buttons and advances time with
 * Engine.Run before checking state. The checks cover the played-tutorial pref, hint opacity, scene
 * changes, score and selection counts, blocked tiles, printed sounds and the sprites picked by the
 * colour-blind pref.
 */
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Scenes 14 and 15: the tutorial, as a new player meets it.</summary>
public class TutorialTests
{
	/// <summary>
	/// Alpha of the named object's TextMesh colour, so 0 means the text is hidden and 1 means it is
	/// fully shown.
	/// </summary>
	static float Opacity(string name) { return GameObject.Find(name).GetComponent<TextMesh>().color.a; }

	[Fact]
	public void EnteringTheTutorialMarksItPlayedSoTheNextStartShowsTheMenu()
	{
		Play.Start(14);
		Assert.Equal(1, PlayerPrefs.GetInt("playedTutorial"));
		// A second of engine time lets any scene switch happen before checking that scene 0 stays
		// loaded.
		Play.Load(0);
		Engine.Run(1f);
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void TheFirstGrowthSwapsTheHintsAndARegionOfFourHidesTheSecond()
	{
		Play.Start(14);
		hexRendererTutorial hexes = Play.Board<hexRendererTutorial>();
		Play.Paint(hexes, 5);
		// Only (1,0) has colour 2, so pressing "2" adds one tile, and the two colour-3 tiles wait
		// for the next press.
		Play.Tile(hexes, 1, 0).selectedColor = 2;
		Play.Tile(hexes, 0, 1).selectedColor = 3;
		Play.Tile(hexes, 1, 1).selectedColor = 3;
		Play.Press("2");
		// Both hints are hidden immediately after the press, and hint2 only reaches full opacity
		// after two seconds.
		Assert.Equal(0f, Opacity("hint1"));
		Assert.Equal(0f, Opacity("hint2"));
		Engine.Run(2f);
		Assert.Equal(1f, Opacity("hint2"));
		Assert.Contains("Now fill the whole board!", Play.Screen);
		Assert.DoesNotContain("Pick a colour", Play.Screen);
		Play.Press("3");
		// The start tile, (1,0), (0,1) and (1,1) give a selection of 4.
		Assert.Equal(4, hexes.lastSelection);
		Engine.Run(1f);
		Assert.Equal(0f, Opacity("hint2"));
	}

	[Fact]
	public void FillingTheBoardEndsItAndTheSecondLeavesOutItsBlockedTiles()
	{
		Play.Start(14);
		Play.Paint(Play.Board<hexRendererTutorial>(), 4);
		// One press of the board's single colour fills the board and ends the level.
		Play.Press("4", 0.1f);
		Assert.Contains("sound: end", Play.Printed);
		Assert.Equal(7f, Camera.main.GetComponent<cameraAnimator>().targetX);
		Engine.Run(0.5f);
		Assert.Equal(15, Play.Scene);
		hexRendererTutorial hexes = Play.Board<hexRendererTutorial>();
		// Scene 15's board holds six blocked tiles, and pressing its one colour still completes
		// it.
		Assert.Equal(6, hexes.nullHex);
		Play.Paint(hexes, 2);
		Play.Press("2");
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void SkipFadesTheTextMovesTheButtonAndLoadsTheNextLevel()
	{
		Play.Start(15);
		Play.Press("skip");
		Assert.Equal(0f, Opacity("title"));
		Assert.Equal(-7f, GameObject.Find("skip").GetComponent<movementController>().targetY);
		// The skip button moves and the title fades at once, but the scene only changes after
		// about a second.
		Assert.Equal(15, Play.Scene);
		Engine.Run(1.1f);
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void ResetGivesANewBoardWithTheBlockedTilesBackInPlace()
	{
		Play.Start(15);
		hexRendererTutorial hexes = Play.Board<hexRendererTutorial>();
		Play.Paint(hexes, 6);
		Play.Tile(hexes, 1, 0).selectedColor = 9;
		Play.Press("6");
		Play.Press("reset");
		// After reset the selection is back to the start tile alone, so it counts 1 and scores 0.
		Assert.Equal((0, 1), (hexes.score, hexes.lastSelection));
		Assert.False(Play.Tile(hexes, 0, 1).isSelected);
		Assert.True(Play.Tile(hexes, 0, 0).isSelected);
		foreach ((int x, int y) in new[] { (3, 1), (2, 1), (1, 4), (2, 4), (5, 2), (4, 4) })
			Assert.Equal(9, Play.Tile(hexes, x, y).selectedColor);
		int blocked = 0;
		foreach (GameObject tile in Play.Tiles(hexes))
			if (tile.GetComponent<ColorSetter>().selectedColor == 9) blocked++;
		// Six tiles hold 9, so the 9 set on (1,0) before the reset is gone and only the six listed
		// blocked tiles remain.
		Assert.Equal((6, 6), (blocked, hexes.nullHex));
	}

	[Fact]
	public void MoveSoundsRiseWithTheScoreAndStopAtItsLimit()
	{
		Play.Start(14);
		hexRendererTutorial hexes = Play.Board<hexRendererTutorial>();
		// A winding one-tile path through walls of 9: rows 0, 2 and 4, joined at alternate ends.
		var path = new System.Collections.Generic.List<(int x, int y)>();
		for (int y = 0; y < 6; y += 2)
		{
			// Even rows run left to right when y % 4 == 0 and right to left otherwise, each
			// followed by one link tile, for 21 entries starting at (0,0).
			for (int i = 0; i < 6; i++) path.Add((y % 4 == 0 ? i : 5 - i, y));
			path.Add((y % 4 == 0 ? 5 : 0, y + 1));
		}
		Play.Paint(hexes, 9);
		// Step n gets colour n % 8 + 1, so neighbouring path tiles never share a colour and each
		// press takes exactly one tile.
		for (int step = 1; step < path.Count; step++) Play.Tile(hexes, path[step].x, path[step].y).selectedColor = step % 8 + 1;
		for (int step = 1; step < path.Count; step++) Play.Press((step % 8 + 1).ToString(), 0.1f);
		// Twenty moves score 20, and the selection counts them plus the start tile.
		Assert.Equal((20, 21), (hexes.score, hexes.lastSelection));
		Assert.Contains("sound: move 19", Play.Printed);
		Assert.Equal(0, Play.Count(Play.Printed, "log:"));
	}

	[Theory]
	[InlineData(0, "0", "o")]
	[InlineData(1, "A", "u")]
	public void TheColourBlindChoicePicksTheTilesAndTheBar(int colorBlind, string startTile, string bar)
	{
		Play.Start(14, ("colorBlind", colorBlind));
		// Pref 0 gives start tile sprite "0" and bar "o", and pref 1 gives "A" and "u".
		Assert.Equal(startTile, Play.SpriteOf(Play.Tiles(Play.Board<hexRendererTutorial>())[0, 0]));
		Assert.Equal(bar, Play.SpriteOf(GameObject.Find("HEXBAR")));
	}
}
