/*
 * Checks the components that use the social platform: sign-in at start, the sign-in button, the
 * welcome label, achievements and leaderboards. After Engine.Reset, Social.Active is the
 * signed-out platform, which fails every request, so each case's path depends on whether the run
 * ends up signed in. A PlayGamesPlatform sign-in answers through Engine.NextFrame, and Run keeps
 * running frames until that answer has run, so the result is in place by the end of the same step.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : EngineTest
{
	/// <summary>
	/// autoSign 0 signs in and 1 does not; mute 1 pauses sound, 0 resumes it, and 2 prints neither.
	/// </summary>
	[Theory]
	[InlineData(0, 1, true, "sound paused")]
	[InlineData(1, 0, false, "sound resumed")]
	[InlineData(1, 2, false, null)]
	public void StartServicesSignsInAndAppliesMute(int autoSign, int mute, bool signedIn, string sound)
	{
		Run("autoSign=" + autoSign, "mute=" + mute, "AutoSignIn");
		Assert.Equal(signedIn, Social.localUser.authenticated);
		// Substring(7) drops the seven-character "[0.00] " prefix; SingleOrDefault gives null when
		// no sound line was printed and throws when there are two.
		Assert.Equal(sound, Engine.log.Select(line => line.Substring(7)).SingleOrDefault(line => line.StartsWith("sound")));
	}

	[Fact]
	public void ButtonSignsInThenOut()
	{
		// With autoSign 1 the player stays signed out, so the label starts on Sign IN and flips
		// with each click.
		Run("autoSign=1", "AutoSignIn", "ButtonSignInOut");
		Text label = Last<ButtonSignInOut>().GetComponent<Text>();
		Assert.Equal("Sign IN", label.text);
		Run("ButtonSignInOut.SignInOut");
		Assert.Equal("Sign OUT", label.text);
		Run("ButtonSignInOut.SignInOut");
		Assert.Equal("Sign IN", label.text);
	}

	[Fact]
	public void WelcomeFollowsTheSession()
	{
		// The same component must pick up the later sign-in without being added again; the user
		// name is Environment.UserName.
		Run("Welcome");
		Assert.Equal("Welcome, <color=#000000ff>Player</color>", Last<Welcome>().welcomeText.text);
		Run("AutoSignIn");
		Assert.Equal("Logged In as: " + Environment.UserName, Last<Welcome>().welcomeText.text);
	}

	[Fact]
	public void AchievementsSendOnlyUnreportedSteps()
	{
		// Three steps are already recorded, so 750 sends the missing 4 and the pref becomes 7.
		Run("TotalScore=750", "previousScoreReported100=3", "AutoSignIn", "Achievements.ShowA");
		Assert.Contains("[0.00] achievement ACHIEVEMENT_ID_100: 4 steps", Engine.log);
		Assert.Equal(7, Pref("previousScoreReported100"));
	}

	[Fact]
	public void AchievementsSendNothingForATierAtItsCap()
	{
		// At 1500 the 100 tier is at its cap, so nothing is sent and its pref stays unset, while
		// the 1000 tier gets 1 step.
		Run("TotalScore=1500", "AutoSignIn", "Achievements.ShowA");
		Assert.DoesNotContain(Engine.log, line => line.Contains("ACHIEVEMENT_ID_100:"));
		Assert.Equal(-1, Pref("previousScoreReported100"));
		Assert.Contains("[0.00] achievement ACHIEVEMENT_ID_1000: 1 steps", Engine.log);
	}

	[Fact]
	public void SignInForAchievementsSendsTenPastTheCapAndClosesExit()
	{
		// AutoSignIn leaves the player signed out, so SignIn3 signs in itself. It then sends 10
		// steps to the 100 tier, where the capped case above sends none.
		Run("autoSign=1", "AutoSignIn", "#Exit", "TotalScore=1500", "SignIn3.SignIn");
		Assert.Contains("[0.00] achievement ACHIEVEMENT_ID_100: 10 steps", Engine.log);
		Assert.Contains("[0.00] achievement ACHIEVEMENT_ID_1000: 1 steps", Engine.log);
		Assert.Equal(1, Pref("previousScoreReported1000"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit"));
	}

	[Fact]
	public void LeaderboardReportsTheScore()
	{
		// The platform keeps the best score for each board, so the screen prints the 420 just
		// reported.
		Run("ScoreManager.score=420", "AutoSignIn", "ShowLB.ShowLeaderboard");
		Assert.Equal("[0.00] leaderboard LEADERBOARD_ID: best 420", Engine.log.Last());
	}

	[Theory]
	[InlineData("Achievements.ShowA", "sceneA")]
	[InlineData("ShowLB.ShowLeaderboard", "sceneLB")]
	public void SignedOutLoadsItsScene(string click, string scene)
	{
		Run("autoSign=1", "AutoSignIn", click);
		Assert.Equal("[0.00] load " + scene + " additive", Engine.log.Last());
	}

	[Fact]
	public void GameOverLeaderboardShowsAndClosesTheMenu()
	{
		Run("ScoreManager.score=420", "AutoSignIn", "#Exit Menu", "HighLB.ShowLB");
		Assert.Contains("[0.00] leaderboard LEADERBOARD_ID: best 420", Engine.log);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit Menu"));
	}

	[Fact]
	public void GameOverLeaderboardDoesNothingWhenTheReportFails()
	{
		Run("autoSign=1", "AutoSignIn", "#Exit Menu");
		// While signed out the report fails, and the click must print nothing and leave the menu
		// open.
		int printed = Engine.log.Count;
		Run("HighLB.ShowLB");
		Assert.Equal(printed, Engine.log.Count);
		Assert.Single(GameObject.FindGameObjectsWithTag("Exit Menu"));
	}

	[Fact]
	public void SignInForTheLeaderboardReportsAndClosesTheCanvas()
	{
		// SignInTwo signs in itself, reports the score and removes the canvas.
		Run("autoSign=1", "AutoSignIn", "ScoreManager.score=420", "#Exit Canvas", "SignIn2.SignInTwo");
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("[0.00] leaderboard LEADERBOARD_ID: best 420", Engine.log);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit Canvas"));
	}
}
