/*
 * Drives the game's screen components through Program.Step, as the example's command line does,
 * and checks the prefs, labels, sprites, tagged objects and log lines they leave. Each case starts
 * from the engine that EngineTest's constructor resets, so a pref that reads -1 through Pref was
 * never saved. Log lines are compared with their clock prefix. Engine.Run moves that clock only to
 * the next pending wait, so a time such as 1.80 shows how long a screen waited before acting.
 */
using System.Linq;
using Soomla.Store.Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : EngineTest
{
	/// <summary>
	/// Unlock keys for the five characters that a score unlocks, in unlock order; SplashTiers
	/// expects the first n of them set to 1.
	/// </summary>
	static readonly string[] charKeys = { "charTwo", "charThree", "charFour", "charFive", "charSix" };

	[Fact]
	public void SplashUnlocksThenLoadsTheTrack()
	{
		Run("HighScore=600", "SplashScreen");
		Assert.Equal(new[] { 1, 1, -1, -1, -1 }, charKeys.Select(Pref));
		Assert.Equal(2, Pref("charUnlockedBefore"));
		Assert.Equal(3, Pref("charUnlockedLast"));
		// The load is stamped 1.80, not 0.00, so the splash waits before it leaves.
		Assert.Equal("[1.80] load scene03", Engine.log.Last());
	}

	/// <summary>
	/// The rows sit on the thresholds: 154 unlocks nothing, 155 unlocks the first character, and
	/// each further 500 unlocks one more, up to all five at 2055.
	/// </summary>
	[Theory]
	[InlineData(154, 0)]
	[InlineData(155, 1)]
	[InlineData(555, 2)]
	[InlineData(1055, 3)]
	[InlineData(1555, 4)]
	[InlineData(2055, 5)]
	public void SplashTiers(int highScore, int unlocked)
	{
		Run("HighScore=" + highScore, "SplashScreen");
		Assert.Equal(charKeys.Select((key, i) => i < unlocked ? 1 : -1), charKeys.Select(Pref));
		// With no unlock the count is never saved and reads -1; otherwise it equals the number
		// unlocked, so 1055 gives 3.
		Assert.Equal(unlocked == 0 ? -1 : unlocked, Pref("charUnlockedBefore"));
	}

	[Fact]
	public void SplashCountsOnlyNewUnlocks()
	{
		// charTwo is already 1, so at 600 only charThree is new: the count is 1 and
		// charUnlockedLast is 2, not the 3 of the first case.
		Run("charTwo=1", "HighScore=600", "SplashScreen");
		Assert.Equal(1, Pref("charUnlockedBefore"));
		Assert.Equal(2, Pref("charUnlockedLast"));
	}

	[Fact]
	public void SplashConvertsAnOldHighScoreOnce()
	{
		// Both splashes share the case's prefs. The first rewrites a HighScore of 50 to 505, which
		// unlocks charTwo, and the second is expected to leave 60 as it is.
		Run("HighScore=50", "SplashScreen");
		Assert.Equal(505, Pref("HighScore"));
		Assert.Equal(1, Pref("charTwo"));
		Run("HighScore=60", "SplashScreen");
		Assert.Equal(60, Pref("HighScore"));
	}

	[Fact]
	public void AutoTextFlipsTheSetting()
	{
		Run("AutoText");
		Text label = Last<AutoText>().GetComponent<Text>();
		Assert.Equal("Auto SignIn ON", label.text);
		Run("AutoText.OnOff");
		// The pref goes from unset to 1 to 0, and the label alternates, starting at ON.
		Assert.Equal((1, "Auto SignIn OFF"), (Pref("autoSign"), label.text));
		Run("AutoText.OnOff");
		Assert.Equal((0, "Auto SignIn ON"), (Pref("autoSign"), label.text));
	}

	[Fact]
	public void GameServicesPanelLoadsAdditively()
	{
		// OpenGS was never added, so Step adds it, runs frames so that it starts, then calls the
		// method; nothing waits, so the clock stays at 0.00.
		Run("OpenGS.OpenGameServices");
		Assert.Equal("[0.00] load sceneGS additive", Engine.log.Last());
	}

	[Fact]
	public void CloseRemovesOnlyItsOwnDialog()
	{
		// Each # step names the object after its tag. There are two Exit Canvas objects, and
		// CloseC must remove both while the Exit Menu object stays.
		Run("#Exit Canvas", "#Exit Menu", "#Exit Canvas", "CloseCanvas.CloseC");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit Canvas"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Exit Menu"));
		Run("CloseMenu.Close");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit Menu"));
	}

	[Theory]
	[InlineData("ExitExit", "sceneExit")]
	[InlineData("IntroBack", "sceneBack")]
	public void BackKeyClearsExitAndLoads(string component, string scene)
	{
		Run("#Exit", component);
		Assert.Single(GameObject.FindGameObjectsWithTag("Exit"));
		// The step only records the key. The component sees it in Update during the Run that
		// follows, because Frame clears pressed keys after Update.
		Run("Escape");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Exit"));
		Assert.Equal("[0.00] load " + scene + " additive", Engine.log.Last());
	}

	[Fact]
	public void CameraFitsTheWidth()
	{
		Run("CameraBGR");
		// Reset fixes the screen at 1920 by 1080, so the expected size holds only for those
		// values; the last argument compares to four decimals.
		Assert.Equal(5.76f, Last<CameraBGR>().GetComponent<Camera>().orthographicSize, 4);
	}

	[Fact]
	public void FireworksPlayThreeTimes()
	{
		Run("HighFire");
		string[] sound = { "[0.65] sound fireworkSound volume 0.3", "[1.00] sound fireworkSound volume 0.3", "[1.60] sound fireworkSound volume 0.3" };
		// Run moves the clock to each pending wait in turn, and the log must hold exactly these
		// three lines.
		Assert.Equal(sound, Engine.log);
	}

	[Fact]
	public void RunsScoreIsShownInMetres()
	{
		// The Class.field=N step sets the static score by reflection before the component's Start
		// runs.
		Run("ScoreManager.score=420", "ScoreHigh");
		Assert.Equal("420m", Last<ScoreHigh>().GetComponent<Text>().text);
	}

	[Fact]
	public void GroundFlagIsClearedEveryFrame()
	{
		// Set directly, because Step parses every value as an int and cannot set a bool.
		Character.grounded = true;
		Run("Grounded");
		Assert.False(Character.grounded);
	}

	/// <summary>
	/// Rows: a count of 0 shows no text and saves charUnlockedLast as 1; a count of 1 shows "!";
	/// larger counts show the number; with only charOne set, the indicator is hidden.
	/// </summary>
	[Theory]
	[InlineData("charUnlockedBefore=0", "", true, 1)]
	[InlineData("charOne=1", "", false, -1)]
	[InlineData("charUnlockedBefore=1", "!", true, -1)]
	[InlineData("charUnlockedBefore=3", "3", true, -1)]
	public void ShopBadge(string pref, string count, bool charsShown, int unlockedLast)
	{
		Run(pref, "ShopCoin");
		ShopCoin badge = Last<ShopCoin>();
		Assert.Equal((count, charsShown, unlockedLast), (badge.charsUnlockedCount.text, badge.charsUnlocked.enabled, Pref("charUnlockedLast")));
	}

	[Fact]
	public void CharacterSelectWrapsBothWays()
	{
		// Going left from the opening character wraps to SKATING PIZZA, which is character 6, and
		// going right from there wraps to SKATING PIRATE.
		Run("LoadCurrentChar", "LoadCurrentChar.SelectLeft");
		Assert.Equal("SKATING PIZZA", Last<LoadCurrentChar>().charTitle.text);
		Run("LoadCurrentChar.SelectRight");
		Assert.Equal("SKATING PIRATE", Last<LoadCurrentChar>().charTitle.text);
	}

	[Fact]
	public void CharacterSelectShowsTheNewUnlockOnceThenSavesTheChoice()
	{
		// SelectCenter saves currentChar 3, clears charUnlockedLast to 0 and loads the track. The
		// second bare LoadCurrentChar adds a new view, which Last returns, and it must open on the
		// saved choice.
		Run("charThree=1", "charUnlockedLast=3", "LoadCurrentChar", "LoadCurrentChar.SelectCenter");
		Assert.Equal((0, 3), (Pref("charUnlockedLast"), Pref("currentChar")));
		Assert.Equal("[0.00] load scene03", Engine.log.Last());
		Run("LoadCurrentChar");
		Assert.Equal("SKATING MERMAID", Last<LoadCurrentChar>().charTitle.text);
	}

	[Fact]
	public void LikeOpensThePageAndUnlocksTheCow()
	{
		// Character 1 is locked behind a like, so the button reads LIKE and the thumb shows.
		// SelectCenter opens a page (the first log line), saves charOne, and the same view
		// switches to SELECT with no thumb.
		Run("LoadCurrentChar", "LoadCurrentChar.SelectRight");
		LoadCurrentChar view = Last<LoadCurrentChar>();
		Assert.Equal(("      LIKE", "char1Locked", true), (view.charShop.text, view.charImage.sprite.name, view.thumb.enabled));
		Run("LoadCurrentChar.SelectCenter");
		Assert.StartsWith("[0.00] open https://", Engine.log.First());
		Assert.Equal(1, Pref("charOne"));
		Assert.Equal(("SELECT", "char1", false), (view.charShop.text, view.charImage.sprite.name, view.thumb.enabled));
	}

	[Theory]
	[InlineData(2, "charTwo", "SKATING NINJA", 155)]
	[InlineData(3, "charThree", "SKATING MERMAID", 555)]
	[InlineData(4, "charFour", "SKATING ZOMBIE", 1055)]
	[InlineData(5, "charFive", "SKATING ZILLA", 1555)]
	[InlineData(6, "charSix", "SKATING PIZZA", 2055)]
	public void LockedAndUnlockedViews(int index, string key, string title, int reach)
	{
		// Program.Add names each Sprite field's object after the field, so a sprite name such as
		// char3Locked shows which field the view assigned. The reach figure matches that
		// character's splash threshold.
		Run("currentChar=" + index, "LoadCurrentChar");
		LoadCurrentChar view = Last<LoadCurrentChar>();
		Assert.Equal((title, "REACH " + reach + "m TO UNLOCK OR BUY!", Color.red, "BUY", "char" + index + "Locked"),
			(view.charTitle.text, view.charStatus.text, view.charStatus.color, view.charShop.text, view.charImage.sprite.name));
		// The earlier view stays in the scene, but Last returns the newly added one.
		Run(key + "=1", "LoadCurrentChar");
		view = Last<LoadCurrentChar>();
		Assert.Equal((title, "UNLOCKED", Color.green, "SELECT", "char" + index),
			(view.charTitle.text, view.charStatus.text, view.charStatus.color, view.charShop.text, view.charImage.sprite.name));
	}

	[Fact]
	public void CoinsLabelShowsTheStash()
	{
		// Start reads the stash pref; Add gives the object its own Text, so coinsText must be that
		// same instance.
		Run("stash=250", "StashManager");
		Assert.Same(Last<StashManager>().GetComponent<Text>(), StashManager.coinsText);
		Assert.Equal("250", StashManager.coinsText.text);
	}
}
