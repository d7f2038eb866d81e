/*
 * Plays the menu, the options, the support screen and the colour-blind question through Play, then
 * checks the loaded scene, the stored preferences, the printed output and the movement targets of
 * the menu buttons. Each test starts from a fresh install, so counters such as supportScreen start
 * from the values passed in.
 */
using UnityEngine;
using Xunit;

/// <summary>Scenes 0, 1, 23 and 25: the menu, the options, the support screen and the colour-blind question.</summary>
public class MenuTests
{
	static readonly (string, int) played = ("playedTutorial", 1);

	[Fact]
	public void TheFourSlotsMoveBetweenGroupsAndBack()
	{
		Play.Start(0, played);
		// The four numbered slots change meaning with the group shown: slot 1 slides the play
		// group out to -7 and the classic group in to -1.3.
		Play.Press("1");
		Assert.Equal(-7f, Play.TargetX("PlayButton"));
		Assert.Equal(-1.3f, Play.TargetX("classicButton"));
		Assert.Contains("[CHALLENGE]", Play.Screen);
		Play.Press("4");
		Assert.Equal(7f, Play.TargetX("challengeButton"));
		Assert.Equal(1.3f, Play.TargetX("16RedButton"));
		// Two presses of slot 3 step back twice, to the first group, without leaving scene 0.
		Play.Press("3");
		Play.Press("3");
		Assert.Equal(-1.3f, Play.TargetX("PlayButton"));
		Assert.Equal(-7f, Play.TargetX("classicButton"));
		Assert.Contains("[PLAY]", Play.Screen);
		Assert.Equal(0, Play.Scene);
	}

	[Theory]
	[InlineData("1 1 1", 2)] [InlineData("1 1 2", 3)] [InlineData("1 1 4", 4)]
	[InlineData("2 1", 5)] [InlineData("2 2", 6)] [InlineData("2 4", 7)]
	[InlineData("1 4 1", 8)] [InlineData("1 4 2", 9)] [InlineData("1 4 4", 10)]
	[InlineData("1 2 1", 11)] [InlineData("1 2 2", 12)] [InlineData("1 2 4", 13)]
	[InlineData("4", 1)] [InlineData("3", 25)]
	public void EachChoiceLoadsItsScene(string presses, int scene)
	{
		Play.Start(0, played);
		foreach (string button in presses.Split(' ')) Play.Press(button);
		Assert.Equal(scene, Play.Scene);
	}

	[Fact]
	public void QuitAndTheBackKeyEndTheProgram()
	{
		Play.Start(0, played);
		Play.Press("quit");
		Assert.True(UnityEngine.StandIn.Engine.quit);
		Play.Start(0, played);
		// On the menu the back key ends the program, as quit does.
		Play.Cancel();
		Assert.True(UnityEngine.StandIn.Engine.quit);
	}

	[Fact]
	public void StartUpCountsLaunchesAndSendsTheSixthToSupportAndAFirstOneToTheQuestion()
	{
		// Each launch counts one up, so a stored 4 becomes 5 and the menu stays; a stored 5 makes
		// the sixth launch go to scene 23.
		Play.Start(0, played, ("supportScreen", 4));
		Assert.Equal(5, PlayerPrefs.GetInt("supportScreen"));
		Assert.Equal(0, Play.Scene);
		Play.Start(0, played, ("supportScreen", 5));
		Assert.Equal(23, Play.Scene);
		// Without playedTutorial, start-up goes to the colour-blind question.
		Play.Start(0);
		Assert.Equal(25, Play.Scene);
	}

	[Fact]
	public void MenuSpritesAndBackgroundFollowTheColourScheme()
	{
		Play.Start(0, played, ("colorScheme", 1));
		Assert.StartsWith("scene 0  background #EDEDED", Play.Screen);
		Assert.Contains("[play]", Play.Screen);
		Assert.DoesNotContain("[PLAY]", Play.Screen);
	}

	[Fact]
	public void EachOptionIsStoredAndItsIndicatorFollows()
	{
		// No preferences are stored, so the indicators show the defaults: dark scheme and borders
		// on.
		Play.Start(1);
		Assert.Contains("[x] dark", Play.Screen);
		Assert.Contains("[x] borders", Play.Screen);
		Play.Press("light");
		Play.Press("borders");
		Play.Press("sound");
		Play.Press("colorblind");
		Assert.Equal(1, PlayerPrefs.GetInt("colorScheme"));
		Assert.Equal(0, PlayerPrefs.GetInt("drawEdges"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundEffects"));
		Assert.Equal(1, PlayerPrefs.GetInt("colorBlind"));
		string screen = Play.Screen;
		foreach (string shown in new[] { "[ ] dark", "[x] light", "[ ] borders", "[ ] sound", "[x] colour-blind" })
			Assert.Contains(shown, screen);
		Play.Press("dark");
		Assert.Equal(0, PlayerPrefs.GetInt("colorScheme"));
	}

	[Fact]
	public void AcceptReturnsToTheMenuAndPolicyOpensItsLink()
	{
		Play.Start(1, played);
		Play.Press("policy");
		Assert.Contains("open URL: https://drive.google.com/", Play.Printed);
		Play.Press("accept", 1.1f);
		Assert.Equal(0, Play.Scene);
	}

	[Fact]
	public void SupportResetsTheCounterOpensTheStoreAndNotNowReturns()
	{
		Play.Start(23, played, ("supportScreen", 5));
		// Opening the support screen resets the launch counter to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("supportScreen"));
		Play.Press("buy");
		Play.Press("rate");
		// Both buy and rate are expected to open a store link.
		Assert.Equal(2, Play.Count(Play.Printed, "open URL: https://play.google.com/store/apps/details?id="));
		Play.Press("notnow", 1.1f);
		Assert.Equal(0, Play.Scene);
	}

	[Theory]
	[InlineData("yes", 1)]
	[InlineData("no", 0)]
	public void TheColourBlindAnswerIsStoredThenTheTutorialLoads(string answer, int stored)
	{
		Play.Start(25);
		Play.Press(answer, 1.1f);
		// The default of -1 tells a stored 0 apart from no answer at all.
		Assert.Equal(stored, PlayerPrefs.GetInt("colorBlind", -1));
		Assert.Equal(14, Play.Scene);
	}
}
