/*
 * Each test runs the player once in a fresh folder through the base class's Mission or Menu
 * helpers, splits its output into views at every "show", and checks objects in those views; Saved
 * then reads the PlayerPrefs file the run left behind. Prefs come only from Save or from the run
 * itself, since the folder starts empty.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: kill targets and progress keys, mission set-up per mode, the shop's carousels.
/// </summary>
public class RuleTests : PlayerTest
{
	/// <summary>
	/// Example row: mode 1, level 18, kills 9 sets deathCounter to 8, then 9, so the panel must be
	/// absent in the first view, present in the second, and the prefs must hold totalcash=500 and
	/// levelsniper8.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 3, "levelassault1")]
	[InlineData(1, 18, 9, "levelsniper8")]
	[InlineData(1, 20, 13, "levelsniper10")]
	[InlineData(2, 27, 8, "levelbreach7")]
	[InlineData(2, 28, 5, "levelbreach8")]
	[InlineData(2, 30, 7, "levelbreach10")]
	[InlineData(3, 31, 15, null)]
	[InlineData(3, 32, 22, null)]
	public void KillTarget_CompletesTheMissionAndSavesItsKey(int mode, int level, int kills, string key)
	{
		string[] views = Views(Mission(mode, level, "set GameManager deathCounter " + (kills - 1), "wait 4", "show", "set GameManager deathCounter " + kills, "wait 4", "show", "wait 4"));
		Hidden(views[0], "completePanel");
		Shown(views[1], "completePanel");
		string saved = Saved();
		Assert.Contains("totalcash=500\n", saved);
		Assert.Equal(key != null, saved.Contains("level"));
		Assert.Contains(key ?? "", saved);
	}

	[Fact]
	public void MissionSetUp_FollowsEachMode()
	{
		// Restart re-runs set-up in the same process after the mode flags, LeveltoLoad and gun
		// number are changed on mainmenu, giving views for assault level 0 (twice, the second
		// after 15 seconds), sniper 12, breach 26 and side mission 32.
		string[] views = Views(Mission(0, 0, "show", "wait 15", "show",
			"set mainmenu assault false", "set mainmenu sniper true", "set mainmenu LeveltoLoad 12", "set mainmenu sniperGunno 1", "click GameManager Restart", "show",
			"set mainmenu sniper false", "set mainmenu Breach true", "set mainmenu LeveltoLoad 26", "set mainmenu breachGunno 1", "click GameManager Restart", "show",
			"set mainmenu Breach false", "set mainmenu sidemissions true", "set mainmenu LeveltoLoad 32", "click GameManager Restart", "show"));
		Shown(views[0], "getLevelAssault0", "FadePanel", "pickUpButton");
		Hidden(views[0], "AK47Button", "infoPanel");
		// At compares the text after " at ", so positions must match as printed.
		Assert.Equal(At(views[0], "levelpos"), At(views[0], "Player"));
		Hidden(views[1], "FadePanel");
		Assert.StartsWith("InfoText \"You have been Crashed", Line(views[1], "InfoText"));
		Shown(views[2], "getLevelSniper1", "SniperPanel", "svdBody");
		Hidden(views[2], "pistolButton", "AK47Button", "M4Button", "BarretBody");
		// A hidden object is still printed with a "(hidden)" suffix, which Shown would accept, so
		// the exact line is checked.
		Assert.Equal("ak47Body (hidden)", Line(views[2], "ak47Body"));
		Assert.Equal(At(views[2], "levelpos12"), At(views[2], "Player"));
		Shown(views[3], "getLevelBreach5", "csbody");
		Hidden(views[3], "infoPanel");
		Assert.Equal("shotgunBody (hidden)", Line(views[3], "shotgunBody"));
		Assert.Equal(At(views[3], "levelpos26"), At(views[3], "Player"));
		Shown(views[4], "getSideMissions1", "AK47Button", "pistolButton", "M4Button", "infoPanel");
		Assert.Equal(At(views[4], "levelposTerrorist"), At(views[4], "Player"));
	}

	/// <summary>
	/// count is the number of items: next count-1 times reaches the last item, e.g. 3 sniper guns
	/// end at sniperGuns2.
	/// </summary>
	[Theory]
	[InlineData("assault", "leftRight", "Buy", "playerGuns", "", "CarPrice", 4)]
	[InlineData("sniper", "leftRightforsniper", "BuySniper", "sniperGuns", "snip", "snipText", 3)]
	[InlineData("breach", "leftRightforBreach", "BuyBreach", "breachGuns", "breach", "breachText", 2)]
	public void Carousel_StopsAtItsEndsAndBuysNothingWithoutCash(string category, string step, string buy, string guns, string suffix, string price, int count)
	{
		// 100 cash is below every price, so the buy must fail.
		Save("totalcash=100\n");
		string[] views = Views(Menu([
			"click mainmenu UI_Buttons shop", "click mainmenu ShopItems " + category,
			.. Enumerable.Repeat($"click mainmenu {step} next", count - 1),
			"click mainmenu " + buy, "wait 0.1", "show", "click mainmenu OkayNoCash",
			.. Enumerable.Repeat($"click mainmenu {step} prev", count - 1),
			"show"]));
		Shown(views[0], guns + (count - 1), "prevButton" + suffix, "buyButton" + suffix, "noCash");
		Hidden(views[0], "nextButton" + suffix, "selectButton" + suffix);
		Assert.Equal("CashText \"100$\"", Line(views[0], "CashText"));
		Assert.EndsWith("$\"", Line(views[0], price));
		Shown(views[1], guns + "0", "nextButton" + suffix, "selectButton" + suffix);
		Hidden(views[1], "prevButton" + suffix, "buyButton" + suffix, "noCash");
		// No "unlock" key in the prefs means nothing was bought.
		Assert.DoesNotContain("unlock", Saved());
	}
}
