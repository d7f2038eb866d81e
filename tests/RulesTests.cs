/*
 * Checks the shape board's fill and the classic game's end through Play: the cells that exist, the
 * starting selection, a full fill and its reset on retry, a win at the move limit, and the end
 * sound once for each round.
 */
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>The rules of the classes added beside the first scripts: the shape fill and the classic game's end.</summary>
public class RulesTests
{
	static readonly (string, int) played = ("playedTutorial", 1);

	/// <summary>
	/// Shape boards leave null entries outside the shape, so those are skipped.
	/// </summary>
	static int Selected(object hexes)
	{
		int selected = 0;
		foreach (GameObject tile in Play.Tiles(hexes))
			if (tile != null && tile.GetComponent<ColorSetter>().isSelected) selected++;
		return selected;
	}

	[Fact]
	public void TheShapeFillKeepsToTheShapeStartsAtItsFirstCellAndResets()
	{
		Play.Start(11, played);
		hexRendererShape hexes = Play.Board<hexRendererShape>();
		GameObject[,] tiles = Play.Tiles(hexes);
		int cells = 0;
		for (int y = 0; y < hexes.shape.Length; y++)
			for (int x = 0; x < hexes.shape[y].Length; x++)
			{
				// A tile exists exactly where the shape row has '#'.
				Assert.Equal(hexes.shape[y][x] == '#', tiles[x, y] != null);
				if (tiles[x, y] != null) cells++;
			}
		// Before any move, only the cell at (3,0) is selected, and its colour is 0.
		Assert.True(Play.Tile(hexes, 3, 0).isSelected);
		Assert.Equal((0, 1), (Play.Tile(hexes, 3, 0).selectedColor, Selected(hexes)));
		Play.Paint(hexes, 2);
		Play.Press("2");
		Assert.Equal(cells, Selected(hexes));
		Assert.True(Play.Board<gameOverShape>().gameWon);
		Play.Press("retry");
		Assert.Equal((1, 0), (Selected(hexes), hexes.score));
		Assert.True(Play.Tile(hexes, 3, 0).isSelected);
	}

	[Fact]
	public void AWinAtTheMoveLimitIsStillAWin()
	{
		Play.Start(2, played);
		// The score is at the limit and the game is also won, and the win is expected to count.
		Play.Board<hexRenderer>().score = 20;
		Play.Board<gameOver>().gameWon = true;
		Engine.Run(0.1f);
		Assert.Equal("YOU WON!", Play.Text("ScoreboardText"));
		Assert.Equal(3.3f, GameObject.Find("Trophy").GetComponent<movementController>().targetY);
	}

	[Fact]
	public void TheEndSoundPlaysOnceARoundAndOnlyWithSoundOn()
	{
		Play.Start(2, played);
		hexRenderer hexes = Play.Board<hexRenderer>();
		for (int round = 1; round <= 2; round++)
		{
			Play.Paint(hexes, 3);
			// Each round's end sound is counted in the output once, and retry starts the next
			// round.
			Play.Press("3", 2f);
			Assert.Equal(round, Play.Count(Play.Printed, "sound: end"));
			Play.Press("retry");
		}
		Play.Start(2, played, ("soundEffects", 0));
		Play.Paint(Play.Board<hexRenderer>(), 3);
		Play.Press("3");
		Assert.True(Play.Board<gameOver>().gameEnd);
		Assert.DoesNotContain("sound:", Play.Printed);
	}
}
