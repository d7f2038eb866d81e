/*
 * Plays scenes 5 to 7, where two players share one board and take turns; player one presses a1 to
 * a8 and player two b1 to b8. Each test starts its scene with the played-tutorial pref set, then
 * checks turn order, the HEXBAR markers, refused colours, region growth, the end-of-game texts and
 * the retry, return and back-key navigation.
 */
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Scenes 5-7: two players on one board.</summary>
public class TwoPlayerTests
{
	static readonly (string, int) played = ("playedTutorial", 1);

	/// <summary>
	/// The selectedColor of a turn marker; HEXBAR and HEXBAR2 swap between 0 and 1 as the turn
	/// passes.
	/// </summary>
	static int Marker(string name) { return GameObject.Find(name).GetComponent<ColorSetter>().selectedColor; }

	[Fact]
	public void TurnsAlternateAndAColourEitherPlayerChoseLastIsRefused()
	{
		Play.Start(5, played);
		hexRenderer2Player hexes = Play.Board<hexRenderer2Player>();
		Assert.Contains("buttons: a1 a2 a3 a4 a5 a6 a7 a8 (b1)", Play.Screen);
		Assert.Equal((0, 1), (Marker("HEXBAR"), Marker("HEXBAR2")));
		Play.Press("a3");
		Assert.Contains("(a8) b1 b2 b3", Play.Screen);
		Assert.Equal((1, 0), (Marker("HEXBAR"), Marker("HEXBAR2")));
		// Player one last chose 3, so b3 is refused and player two stays on turn until b4.
		Play.Press("b3");
		Assert.Equal(2, hexes.currentPlayer);
		Play.Press("b4");
		Assert.Equal(1, hexes.currentPlayer);
		// a4 is player two's last colour and a3 is player one's own, so both are refused and
		// player one keeps the turn.
		Play.Press("a4");
		Play.Press("a3");
		Assert.Equal(1, hexes.currentPlayer);
		// Player two's region, which includes (7,7), now has colour 4.
		Assert.Equal(4, Play.Tile(hexes, 7, 7).selectedColor);
	}

	[Theory]
	[InlineData(4, "DRAW!", "DRAW!")]
	[InlineData(5, "YOU WON!", "YOU LOST!")]
	public void WhenTheRegionsCoverTheBoardTheLargerWins(int rowsOfPlayerOne, string one, string two)
	{
		Play.Start(5, played);
		hexRenderer2Player hexes = Play.Board<hexRenderer2Player>();
		for (int x = 0; x < 8; x++)
			for (int y = 0; y < 8; y++)
				if (!Play.Tile(hexes, x, y).isSelected && !Play.Tile(hexes, x, y).isSelected2)
					Play.Tile(hexes, x, y).selectedColor = y < rowsOfPlayerOne ? 1 : 2;
		Play.Press("a1");
		// Player one passes with colours that take nothing while player two takes the rest of the
		// board.
		for (int turn = 0; turn < 20 && !Play.Board<gameOver2Player>().gameEnd; turn++)
		{
			// Player two alternates b2 and b3 and player one a5 and a6, since repeating a colour
			// either player chose last is refused; the loop is capped at 20 turns.
			Play.Press(turn % 2 == 0 ? "b2" : "b3", 0.1f);
			Play.Press(turn % 2 == 0 ? "a5" : "a6", 0.1f);
		}
		Engine.Run(1f);
		Assert.Equal((one, two), (Play.Text("GameOverP1"), Play.Text("GameOverP2")));
		Assert.Contains(one, Play.Screen);
		Assert.Equal(1, Play.Count(Play.Printed, "sound: end"));
		Assert.Contains("(b8) retry return", Play.Screen);
	}

	[Fact]
	public void ARegionWindingBackAgainstTheRowsIsTakenWhole()
	{
		Play.Start(5, played);
		hexRenderer2Player hexes = Play.Board<hexRenderer2Player>();
		Play.Paint(hexes, 2);
		// Player one's: row 0 to the right, down at the right end, row 2 back to the left.
		for (int x = 0; x < 8; x++) Play.Tile(hexes, x, 2).selectedColor = Play.Tile(hexes, x, 0).selectedColor = 1;
		Play.Tile(hexes, 7, 1).selectedColor = 1;
		Play.Tile(hexes, 0, 0).selectedColor = 0;
		// Player two's: the bottom row, to the left of its corner.
		for (int x = 0; x < 7; x++) Play.Tile(hexes, x, 7).selectedColor = 3;
		Play.Press("a1");
		Play.Press("b3");
		// Player one gets row 0, (7,1) and row 2 for 17 tiles, and player two gets the bottom row
		// for 8.
		Assert.Equal((17, 8), (hexes.selection, hexes.selection2));
	}

	[Fact]
	public void RetryStartsANewBoardAndReturnAndTheBackKeyGoToTheMenu()
	{
		Play.Start(6, played);
		hexRenderer2Player hexes = Play.Board<hexRenderer2Player>();
		Play.Paint(hexes, 1);
		Play.Press("a1");
		Play.Press("b2");
		Play.Press("retry");
		Assert.False(Play.Board<gameOver2Player>().gameEnd);
		Assert.Equal((1, 0, 0), (hexes.currentPlayer, hexes.score, hexes.selection));
		// The back key returns to the menu after 0.1 seconds, and return does so on scene 7 after
		// 1.1.
		Play.Cancel();
		Engine.Run(0.1f);
		Assert.Equal(0, Play.Scene);
		Play.Start(7, played);
		Play.Paint(Play.Board<hexRenderer2Player>(), 1);
		Play.Press("a1");
		Play.Press("b2");
		Play.Press("return", 1.1f);
		Assert.Equal(0, Play.Scene);
	}
}
