/*
 * Checks the game's jobs end to end through the player program. Each test passes lines of the
 * player's commands to inherited helpers, sometimes after saving preferences. It then asserts on
 * the printed text: views that begin with the scene name printed by show, single object lines, ad
 * and link lines, and the saved preferences. Timing rests on wait, which runs 50 frames of 0.02 s
 * per second. Delays are therefore checked just before and just after their due time.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// One test for each job of shared/jobs.md, numbered as there.
/// </summary>
public class JobTests : PlayerTest
{
	[Fact]
	public void Job01_Launch_GoesFromSplashThroughStoryToTheMenu()
	{
		Save("totalcash=700\nquality1=1\n");
		// Views are taken at 9.9 s, 11 s and 22 s. The test expects splash at the first, storyLine
		// at the second and the menu at the third. With totalcash=700 and quality1=1 saved, the
		// menu should show "700$" and quality level 3.
		string output = Play("wait 9.9", "show", "wait 1.1", "show", "wait 11", "show");
		string[] views = Views(output);
		Assert.StartsWith("splash", views[0]);
		Assert.StartsWith("storyLine", views[1]);
		Assert.StartsWith("mainmenu, timeScale 1, sound paused False, quality 3", views[2]);
		Shown(views[2], "mainPanel");
		Hidden(views[2], "modePanel");
		Assert.Equal("CashText \"700$\"", Line(views[2], "CashText"));
		// The menu's first ad call is expected directly after the scene line, with nothing printed
		// by its Awake calls in between.
		Assert.Contains("scene: mainmenu\nads: HideBanner\n", output);
	}

	[Fact]
	public void Job02_Story_PlaysThenReturnsToTheMenu()
	{
		string[] views = Views(Menu("click mainmenu UI_Buttons story", "show", "wait 11", "show"));
		Assert.StartsWith("storyLine", views[0]);
		Assert.StartsWith("mainmenu", views[1]);
	}

	[Fact]
	public void Job03_MenuPanels_OpenAndGoBack()
	{
		string[] panels = { "levelselect modePanel", "credits creditsPanel", "setting settingPanel", "shop shopCanvas", "quit quitpanel" };
		// Each panel gives two views, one after opening it and one after back, so panel i maps to
		// views 2i and 2i+1. The shop, fourth in the list, maps to views 6 and 7.
		string output = Menu(panels.SelectMany(pair => new[] { "click mainmenu UI_Buttons " + pair.Split(' ')[0], "wait 1", "show", "click mainmenu UI_Buttons back", "show" })
			.Concat(new[] { "click mainmenu UI_Buttons rateus", "click mainmenu UI_Buttons more" }).ToArray());
		string[] views = Views(output);
		for (int i = 0; i < panels.Length; i++)
		{
			string panel = panels[i].Split(' ')[1];
			Shown(views[2 * i], panel);
			Hidden(views[2 * i], "mainPanel");
			Shown(views[2 * i + 1], "mainPanel");
			Hidden(views[2 * i + 1], panel);
		}
		// Besides shopCanvas, the shop is expected to swap the main canvas and camera for its own,
		// and back swaps them again.
		Shown(views[6], "shoppanel", "shopCam");
		Hidden(views[6], "mainCanvas", "mainCam");
		Shown(views[7], "mainCanvas", "mainCam");
		// Two interstitials are expected in the whole run, and the rateus and more clicks each
		// print a store link.
		Assert.Equal(2, Regex.Matches(output, "ads: ShowInterstitial").Count);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", output);
		Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=", output);
	}

	[Fact]
	public void Job04_ModeAndLevel_OpenTheListAndStartThatMission()
	{
		string[] views = Views(Menu("click mainmenu UI_Buttons levelselect", "click mainmenu modeSelect 1", "show", "click mainmenu ModeNext", "show",
			"click mainmenu UI_Buttons back", "click mainmenu UI_Buttons levelselect", "click mainmenu modeSelect 3", "show",
			"click mainmenu modeSelect 1", "click mainmenu SelectLevel 13", "click mainmenu LetsKill", "show",
			"click GameManager mainmenu", "click mainmenu UI_Buttons playgame", "show"));
		// View 0 follows modeSelect 1 and shows the mode panel still open. View 1 follows ModeNext
		// and shows the sniper list, and view 2 follows modeSelect 3 and shows the side missions.
		Shown(views[0], "modePanel");
		Hidden(views[0], "levelselectionSniper");
		Shown(views[1], "levelselectionSniper");
		Hidden(views[1], "modePanel");
		Shown(views[2], "levelSelectionSideMissions");
		Hidden(views[2], "modePanel");
		Assert.StartsWith("gameplay", views[3]);
		Shown(views[3], "getLevelSniper2");
		Assert.StartsWith("gameplay", views[4]);
		// Playgame from the menu is expected to start the mission chosen before, again showing
		// getLevelSniper2.
		Shown(views[4], "getLevelSniper2");
	}

	[Fact]
	public void Job05_LevelUnlocks_FollowTheSavedProgress()
	{
		Save("levelassault1=1\nlevelassault4=1\nlevelsniper9=1\nlevelbreach2=1\nlevelbreach3=2\n");
		// The pattern keeps only unindented lines, that is root objects, named by one letter, "s"
		// and one digit, with or without " (locked)". The lock buttons are such roots.
		string[] buttons = Views(Menu("show"))[0].Split('\n').Where(line => Regex.IsMatch(line, @"^[abs]s\d( \(locked\))?$")).ToArray();
		Assert.Equal(27, buttons.Length);
		// Only the keys saved with the value 1 are expected to open a button; levelbreach3=2
		// leaves bs3 locked.
		Assert.Equal(new[] { "as1", "as4", "ss9", "bs2" }, buttons.Where(line => !line.EndsWith("(locked)")));
	}

	[Fact]
	public void Job06_GunShop_BuysAndSelectsGuns()
	{
		Save("totalcash=5000\n");
		string output = Menu("click mainmenu UI_Buttons shop", "click mainmenu ShopItems assault", "click mainmenu leftRight next", "show",
			"click mainmenu Buy", "wait 0.1", "show", "click mainmenu leftRight prev", "show", "click mainmenu leftRight next", "show",
			"click mainmenu selectGunAssault 0", "get mainmenu assaultGunno",
			"click mainmenu ShopItems assault", "click mainmenu leftRight next", "click mainmenu UI_Buttons selectshop", "get mainmenu assaultGunno",
			"click mainmenu UI_Buttons shop", "click mainmenu ShopItems sniper", "click mainmenu leftRightforsniper next", "show", "click mainmenu BuySniper",
			"click mainmenu selectGunSniper 0", "get mainmenu sniperGunno",
			"click mainmenu ShopItems breach", "click mainmenu leftRightforBreach next", "show", "click mainmenu BuyBreach",
			"click mainmenu selectGunBreach 0", "get mainmenu breachGunno");
		// Cash of 5000 pays 1000, 1500 and 2000 for the second gun of each kind. That leaves 4000
		// after the first buy and 500 at the end.
		string[] views = Views(output);
		Shown(views[0], "playerGuns1", "buyButton");
		Hidden(views[0], "playerGuns0", "selectButton");
		Assert.Equal("CarPrice \"1000$\"", Line(views[0], "CarPrice"));
		Shown(views[1], "selectButton");
		Hidden(views[1], "buyButton");
		Assert.Equal("CashText \"4000$\"", Line(views[1], "CashText"));
		Shown(views[2], "playerGuns0", "selectButton", "Equiped");
		Hidden(views[2], "buyButton");
		Assert.Equal("CarPrice \"UnLocked\"", Line(views[3], "CarPrice"));
		Assert.Equal("snipText \"1500$\"", Line(views[4], "snipText"));
		Assert.Equal("breachText \"2000$\"", Line(views[5], "breachText"));
		Assert.Contains("mainmenu.assaultGunno = 1\n", output);
		Assert.Contains("mainmenu.assaultGunno = 2\n", output);
		Assert.Contains("mainmenu.sniperGunno = 1\n", output);
		Assert.Contains("mainmenu.breachGunno = 1\n", output);
		// Order sorts the saved unlock and cash lines, so the check does not depend on the order
		// in which the keys were first set.
		Assert.Equal(new[] { "totalcash=500", "unlock1=1", "unlockbreach1=1", "unlocksnip1=1" }, Saved().Split('\n').Where(line => line.StartsWith("unlock") || line.StartsWith("total")).Order());
	}

	[Fact]
	public void Job07_SoundAndMusic_FirstPressTurnsThemOffTheNextOn()
	{
		string[] views = Views(Menu("click mainmenu sound", "click mainmenu music", "show", "click mainmenu sound", "click mainmenu music", "show"));
		// The sound click sets AudioListener.pause, which the show header reports.
		Assert.Contains("sound paused True", views[0]);
		Shown(views[0], "soundoFF", "musicOff");
		Hidden(views[0], "soundOn", "musicOn", "musicSource");
		Assert.Contains("sound paused False", views[1]);
		Shown(views[1], "soundOn", "musicOn", "musicSource");
		Hidden(views[1], "soundoFF", "musicOff");
	}

	[Fact]
	public void Job08_GraphicsQuality_IsSetSavedAndAppliedOnTheNextLaunch()
	{
		// After graphicsInit 1, the first launch is expected to report quality 3 and to save
		// quality1=1.
		string first = Views(Menu("show", "click mainmenu graphicsInit 1", "show"))[1];
		Assert.EndsWith("quality 3", first.Split('\n')[0]);
		Assert.Contains("quality1=1", Saved());
		Assert.EndsWith("quality 3", Views(Menu("show"))[0].Split('\n')[0]);
		Save("");
		// With an empty save, the expected level is the 5 that QualitySettings starts on.
		Assert.EndsWith("quality 5", Views(Menu("show"))[0].Split('\n')[0]);
	}

	[Fact]
	public void Job09_RewardedAd_AddsFiveHundredOnce()
	{
		Save("totalcash=100\n");
		string output = Menu("click mainmenu Rewarded_ad", "wait 1", "show", "wait 1", "show");
		Assert.Contains("ads: ShowUnityRewardedAd, watched", output);
		// 100 plus the 500 reward gives 600 in both views a second apart, so the reward is added
		// once and not on every frame.
		Assert.All(Views(output), view => Assert.Equal("CashText \"600$\"", Line(view, "CashText")));
		Assert.Contains("totalcash=600", Saved());
	}

	[Fact]
	public void Job10_Quit_OpensItsPanelAndYesEndsTheProgram()
	{
		string[] views = Views(Menu("click mainmenu UI_Buttons quit", "show", "click mainmenu UI_Buttons quityes", "show"));
		// quityes calls Application.Quit, which exits the process, so the second show never prints
		// and only one view exists.
		Assert.Single(views);
		Shown(views[0], "quitpanel");
		Hidden(views[0], "mainPanel");
	}

	[Fact]
	public void Job11_MissionSetUp_FollowsModeLevelUnlocksAndGun()
	{
		Save("unlock2=1\n");
		string view = Views(Menu("set mainmenu assaultGunno 3", "click mainmenu modeSelect 0", "click mainmenu SelectLevel 2", "click mainmenu LetsKill", "show"))[0];
		// Of the level and side mission objects, only getLevelAssault and its child
		// getLevelAssault2 are expected to be active.
		Assert.Equal(new[] { "getLevelAssault", "getLevelAssault2" }, view.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("getLevel") || line.StartsWith("getSide")));
		// Script gives every Transform field its own x, so an equal position ties the Player to
		// levelpos3 and to no other point.
		Assert.Equal(At(view, "levelpos3"), At(view, "Player"));
		Shown(view, "AK47Button", "M4Button", "M4_body", "M4_mag");
		Hidden(view, "pistolButton", "acr_body", "acr_mag", "pickUpButton", "FadePanel", "infoPanel", "SniperPanel");
	}

	[Fact]
	public void Job12_MissionComplete_ShowsThePanelAndSavesCashAndProgressOnce()
	{
		// With deathCounter 5 the panel stays hidden after 4 s. With 6 it is still hidden at 2.9 s
		// and shown at 3.1 s, so the panel is expected between those two times.
		string output = Mission(0, 1, "set GameManager deathCounter 5", "wait 4", "show", "set GameManager deathCounter 6", "wait 2.9", "show", "wait 0.2", "show",
			"wait 5", "click GameManager mainmenu", "wait 0.1", "show");
		string[] views = Views(output);
		Hidden(views[0], "completePanel");
		Hidden(views[1], "completePanel");
		Shown(views[2], "completePanel");
		Assert.Equal("CashText \"500$\"", Line(views[3], "CashText"));
		Assert.Equal("as2", Line(views[3], "as2"));
		Assert.Contains("levelassault2=1", Saved());
		// Frames keep running for five more seconds, yet the ad calls of completion are expected
		// only once.
		Assert.Single(Regex.Matches(output, "ads: complete_ads\nads: RequestBanner"));
	}

	[Fact]
	public void Job13_Pause_StopsTimeThenResumes()
	{
		// With timeScale 0, wait 1 runs frames without moving the clock. The pause ad calls are
		// expected before the first view, and HideBanner after it.
		string output = Mission(0, 1, "click GameManager Pause", "wait 1", "show", "click GameManager Pause", "wait 1", "show");
		string[] views = Views(output);
		Assert.StartsWith("gameplay, timeScale 0", views[0]);
		Shown(views[0], "PausePanel");
		Assert.StartsWith("gameplay, timeScale 1", views[1]);
		Hidden(views[1], "PausePanel");
		Assert.Contains("ads: pause_ads\nads: RequestBanner\n== gameplay, timeScale 0", output);
		Assert.EndsWith("ads: HideBanner\n", views[0]);
	}

	[Fact]
	public void Job14_MissionPanelButtons_CloseReloadOrLeave()
	{
		string output = Mission(0, 0, "click GameManager noFade", "set GameManager deathCounter 1", "wait 0.1", "show", "click GameManager OkayInfoPanel", "show",
			"click GameManager Restart", "show", "click GameManager RateUs", "click GameManager mainmenu", "show",
			"click mainmenu modeSelect 1", "click mainmenu SelectLevel 11", "click mainmenu LetsKill", "show", "click GameManager OkaySniper", "show",
			"click GameManager next", "show");
		string[] views = Views(output);
		// The views follow the clicks: info panel, its close, Restart, back to the menu, the
		// sniper mission and its panel, then next to the mode panel.
		Shown(views[0], "infoPanel");
		Hidden(views[0], "FadePanel");
		Hidden(views[1], "infoPanel");
		Assert.StartsWith("gameplay", views[2]);
		Shown(views[2], "FadePanel");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", views[2]);
		Assert.StartsWith("mainmenu", views[3]);
		Shown(views[3], "mainPanel");
		Shown(views[4], "SniperPanel");
		Hidden(views[5], "SniperPanel");
		Assert.StartsWith("mainmenu", views[6]);
		Shown(views[6], "modePanel");
		Hidden(views[6], "mainPanel");
	}

	[Fact]
	public void Job15_RewardedAdForArmour_ArmsTheNextMissionOnly()
	{
		// The reward and a Restart are expected to arm the reloaded player with 200, and the
		// following Restart gives 0 again. The flag can outlive the reload because LoadScene keeps
		// statics.
		string output = Mission(0, 1, "get FPSPlayer armourPoints", "click GameManager Rewarded_ad", "click GameManager Restart", "get FPSPlayer armourPoints", "get FPSPlayer isarmour",
			"click GameManager Restart", "get FPSPlayer armourPoints");
		Assert.Equal(new[] { "0", "200", "True", "0" }, Regex.Matches(output, @"FPSPlayer\.\w+ = (\w+)").Select(match => match.Groups[1].Value));
	}

	[Fact]
	public void Job16_BreachTheDoor_BlowsThatMissionsDoorOpen()
	{
		// The door is a child of each breach level, so it prints four spaces in, under
		// getLevelBreach2. Destroy takes the door out of the scene, so the second view lacks it
		// while its level stays shown.
		string[] views = Views(Mission(2, 23, "show", "click GameManager BrechingExplode", "show"));
		Assert.Contains("getLevelBreach2\n    door\n", views[0]);
		Shown(views[1], "getLevelBreach2");
		Hidden(views[1], "door");
	}
}
