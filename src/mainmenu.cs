/*
 * Runs the main menu scene: it shows one UI panel at a time, keeps the chosen mode, level and guns
 * in static fields, and runs a gun shop paid from a cash total saved in PlayerPrefs. Button
 * handlers such as UI_Buttons, modeSelect and ModeNext move between screens only by enabling and
 * disabling GameObjects, and the "back" branch of UI_Buttons reads which objects are active to
 * decide where to return. Three gun carousels (assault, sniper and breach) each keep their own
 * index into the children of a model parent and a matching name parent, and each has a Buy method
 * that spends from totalCash and saves an unlock flag per index. Start merges the saved cash into
 * totalCash and reapplies the saved quality level, and Update keeps the cash label current and
 * spins the gun models.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainmenu : MonoBehaviour
{
	public GameObject graphicsLevel;

	/// <summary>
	/// The quality choice, 0 to 2, that the SetQualityLevel calls below map to a quality level.
	/// </summary>
	private int graphics;

	/// <summary>
	/// Panels are shown and hidden only with SetActive, and UI_Buttons("back") checks activeSelf on
	/// several of them, so which of these objects are active is the menu's whole navigation state.
	/// </summary>
	[Header("UI Panels")]
	public GameObject mainPanel;

	public GameObject levelselectionAssault;

	public GameObject levelselectionSniper;

	public GameObject levelselectionSBreach;

	public GameObject levelSelectionSideMissions;

	public GameObject modePanel;

	public GameObject shoppanel;

	public GameObject creditsPanel;

	public GameObject settingPanel;

	public GameObject quitpanel;

	public GameObject loadingpanel;

	public GameObject GunsPanel;

	public GameObject skinsPanel;

	public Text assaultMissionText;

	public Text loadingText;

	/// <summary>
	/// Loading tips; LetsKill puts one of these five, picked at random, on loadingText.
	/// </summary>
	public string ls1;

	public string ls2;

	public string ls3;

	public string ls4;

	public string ls5;

	public Sprite highLightedSprite;

	public GameObject soundOn;

	public GameObject soundoFF;

	public GameObject musicOn;

	public GameObject musicOff;

	private bool issound = true;

	private bool ismusic = true;

	public GameObject musicSource;

	/// <summary>
	/// Static, so it keeps its value across scene loads; SelectLevel is its only writer here.
	/// </summary>
	public static int LeveltoLoad;

	/// <summary>
	/// Each modeSelect call with 0 to 3 leaves exactly one of these four flags true, and ModeNext
	/// opens the level panel for whichever one is set.
	/// </summary>
	public static bool sniper;

	public static bool assault;

	public static bool Breach;

	public static bool sidemissions;

	public GameObject assaultParent;

	public GameObject sniperParent;

	public GameObject breachParent;

	public Text CarPrice;

	public Text sniperPriceText;

	public Text breachPriceText;

	public GameObject prevButton;

	public GameObject nextButton;

	public GameObject selectButton;

	public GameObject buyButton;

	public GameObject playerGuns;

	/// <summary>
	/// Indexed by the assault carousel index; leftRight never reads entry 0 because it treats index
	/// 0 as an owned gun.
	/// </summary>
	public int[] Prices;

	/// <summary>
	/// Position in the assault carousel, matching one child of playerGuns and one of
	/// gunnamesAssault; leftRight moves it by one step and hides the arrow buttons at the ends.
	/// </summary>
	private int index;

	/// <summary>
	/// The inspector value is added to the saved cash in Start; after each purchase the new total
	/// is written to PlayerPrefs and read back.
	/// </summary>
	public int totalCash;

	public Text CashText;

	public static int gunSelected;

	public GameObject noCash;

	public GameObject mainCam;

	public GameObject shopCam;

	public GameObject mainCanvas;

	public GameObject shopCanvas;

	public GameObject assaultItems;

	public GameObject sniperItems;

	public GameObject BreachItems;

	private bool sniperCheck;

	private bool assaultCheck;

	private bool breachCheck;

	/// <summary>
	/// Carousel indexes of the equipped guns, written by the select methods and by
	/// UI_Buttons("selectshop"); being static, they keep their values across scene loads.
	/// </summary>
	public static int assaultGunno;

	public static int sniperGunno;

	public static int breachGunno;

	public Text snipText;

	/// <summary>
	/// Position in the sniper carousel over sniperGuns and gunnamesSniper, moved by
	/// leftRightforsniper.
	/// </summary>
	private int indexSnip;

	public int[] sniperPrices;

	public GameObject prevButtonsnip;

	public GameObject nextButtonsnip;

	public GameObject sniperGuns;

	public GameObject buyButtonsnip;

	public GameObject selectButtonsnip;

	public Text breachText;

	/// <summary>
	/// Position in the breach carousel over breachGuns and gunnamesBreach, moved by
	/// leftRightforBreach.
	/// </summary>
	private int indexbreach;

	public int[] breachPrices;

	public GameObject prevButtonbreach;

	public GameObject nextButtonbreach;

	public GameObject breachGuns;

	public GameObject buyButtonbreach;

	public GameObject selectButtonbreach;

	public GameObject Equiped;

	public GameObject gunnamesAssault;

	public GameObject gunnamesSniper;

	public GameObject gunnamesBreach;

	public GameObject sniperMissionButton;

	public GameObject breachMissionButton;

	/// <summary>
	/// Set by Rewarded_ad and cleared by Update when the reward is paid, so one ad request credits
	/// the 500 at most once.
	/// </summary>
	private bool rewardonce;

	private int assaultLevelUnlocking;

	private void Start()
	{
		// Resets time and audio so the menu runs even if they were left stopped when this scene
		// was loaded.
		Time.timeScale = 1f;
		AudioListener.pause = false;
		// GameManager.isnext opens the menu straight on the mode panel; otherwise the main panel
		// is shown and every other panel is hidden.
		if (GameManager.isnext)
		{
			mainPanel.SetActive(value: false);
			modePanel.SetActive(value: true);
		}
		else
		{
			mainPanel.SetActive(value: true);
			modePanel.SetActive(value: false);
			levelselectionAssault.SetActive(value: false);
			levelselectionSniper.SetActive(value: false);
			levelselectionSBreach.SetActive(value: false);
			levelSelectionSideMissions.SetActive(value: false);
			shoppanel.SetActive(value: false);
			creditsPanel.SetActive(value: false);
			quitpanel.SetActive(value: false);
			settingPanel.SetActive(value: false);
			loadingpanel.SetActive(value: false);
		}
		PlayerPrefs.SetInt("skip", 1);
		// Saved cash plus the inspector value, e.g. 1200 saved and 0 in the inspector gives 1200.
		totalCash = PlayerPrefs.GetInt("totalcash") + totalCash;
		// These calls run after the branch above, so the shop is closed and the main canvas and
		// camera end up active whether or not isnext is set.
		shoppanel.SetActive(value: false);
		shopCanvas.SetActive(value: false);
		shopCam.SetActive(value: false);
		mainCanvas.SetActive(value: true);
		mainCam.SetActive(value: true);
		// graphicsInit keeps only the chosen one of the three quality flags set, so at most one
		// of these applies.
		if (PlayerPrefs.GetInt("quality0") == 1)
		{
			// With graphics set just before each call, each ternary reduces to one level: choice 0
			// gives level 0, choice 1 gives 3 and choice 2 gives 5.
			graphics = 0;
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 2 : 5));
		}
		if (PlayerPrefs.GetInt("quality1") == 1)
		{
			graphics = 1;
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 3 : 5));
		}
		if (PlayerPrefs.GetInt("quality2") == 1)
		{
			graphics = 2;
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 4 : 5));
		}
		// Keeps the ad banner hidden while the menu is shown.
		_ads_manager.Instance.HideBanner();
	}

	private void Update()
	{
		// Pays a rewarded ad only when Rewarded_ad asked for it: both the saved cash and totalCash
		// grow by 500, e.g. 300 becomes 800.
		if (_ads_manager.givereward && rewardonce)
		{
			rewardonce = false;
			PlayerPrefs.SetInt("totalcash", PlayerPrefs.GetInt("totalcash") + 500);
			totalCash += 500;
			CashText.text = totalCash + "$";
		}
		// Refreshed every frame, so changes from the Buy methods and Start show without any other
		// update call.
		CashText.text = totalCash + "$";
		// Spins the first four assault models, three sniper models and two breach models about the
		// vertical axis at 15 degrees per second; the parents need at least that many children, or
		// GetChild throws.
		playerGuns.transform.GetChild(0).transform.RotateAround(playerGuns.transform.GetChild(0).transform.position, Vector3.up, Time.deltaTime * 15f);
		playerGuns.transform.GetChild(1).transform.RotateAround(playerGuns.transform.GetChild(1).transform.position, Vector3.up, Time.deltaTime * 15f);
		playerGuns.transform.GetChild(2).transform.RotateAround(playerGuns.transform.GetChild(2).transform.position, Vector3.up, Time.deltaTime * 15f);
		playerGuns.transform.GetChild(3).transform.RotateAround(playerGuns.transform.GetChild(3).transform.position, Vector3.up, Time.deltaTime * 15f);
		sniperGuns.transform.GetChild(0).transform.RotateAround(playerGuns.transform.GetChild(0).transform.position, Vector3.up, Time.deltaTime * 15f);
		sniperGuns.transform.GetChild(1).transform.RotateAround(playerGuns.transform.GetChild(1).transform.position, Vector3.up, Time.deltaTime * 15f);
		sniperGuns.transform.GetChild(2).transform.RotateAround(playerGuns.transform.GetChild(2).transform.position, Vector3.up, Time.deltaTime * 15f);
		breachGuns.transform.GetChild(0).transform.RotateAround(playerGuns.transform.GetChild(0).transform.position, Vector3.up, Time.deltaTime * 15f);
		breachGuns.transform.GetChild(1).transform.RotateAround(playerGuns.transform.GetChild(1).transform.position, Vector3.up, Time.deltaTime * 15f);
	}

	/// <summary>
	/// Called from the settings buttons with 0, 1 or 2; it saves a flag so Start can apply the same
	/// level on the next launch, and clears the flags of the other choices.
	/// </summary>
	public void graphicsInit(int qualityno)
	{
		graphics = qualityno;
		// All three flags are cleared first so only the chosen one is left at 1, which Start
		// relies on; a value outside 0 to 2 clears them all and leaves the quality level as it
		// was.
		PlayerPrefs.SetInt("quality0", 0);
		PlayerPrefs.SetInt("quality1", 0);
		PlayerPrefs.SetInt("quality2", 0);
		if (qualityno == 0)
		{
			PlayerPrefs.SetInt("quality0", 1);
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 2 : 5));
		}
		if (qualityno == 1)
		{
			PlayerPrefs.SetInt("quality1", 1);
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 3 : 5));
		}
		if (qualityno == 2)
		{
			PlayerPrefs.SetInt("quality2", 1);
			QualitySettings.SetQualityLevel((graphics == 0) ? 0 : ((graphics == 1) ? 4 : 5));
		}
	}

	/// <summary>
	/// Marks the reward as requested before the ad is shown; Update pays it once
	/// _ads_manager.givereward is true.
	/// </summary>
	public void Rewarded_ad()
	{
		rewardonce = true;
		_ads_manager.Instance.ShowUnityRewardedAd();
	}

	/// <summary>
	/// Kept as a named method so Invoke can call it by string; several handlers schedule it 0.5
	/// seconds after switching screens.
	/// </summary>
	public void inter()
	{
		_ads_manager.Instance.ShowInterstitial();
	}

	/// <summary>
	/// Dispatches a button by name through independent if checks, and any name other than "back"
	/// returns once they are done. For "back", every open screen found is closed, so if two are
	/// open, each branch runs in turn; the gun list branches come last and return to the shop, not
	/// to the main panel.
	/// </summary>
	public void UI_Buttons(string Btnname)
	{
		if (Btnname == "story")
		{
			// Loads a scene by name here, while "playgame" below loads by build index.
			Application.LoadLevel("storyLine");
		}
		if (Btnname == "selectshop")
		{
			// Equips the gun showing in the assault carousel and leaves the shop for the main
			// view, with its camera and canvas.
			assaultGunno = index;
			shoppanel.SetActive(value: false);
			mainPanel.SetActive(value: true);
			shopCanvas.SetActive(value: false);
			shopCam.SetActive(value: false);
			mainCanvas.SetActive(value: true);
			mainCam.SetActive(value: true);
			Invoke("inter", 0.5f);
		}
		if (Btnname == "levelselect")
		{
			mainPanel.SetActive(value: false);
			modePanel.SetActive(value: true);
		}
		if (Btnname == "playgame")
		{
			levelselectionAssault.SetActive(value: false);
			shoppanel.SetActive(value: false);
			loadingpanel.SetActive(value: true);
			// Shown at once: the scene load below ends this menu, and its pending Invokes with it.
			inter();
			// Loads the next scene in build order.
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		if (Btnname == "credits")
		{
			mainPanel.SetActive(value: false);
			creditsPanel.SetActive(value: true);
		}
		if (Btnname == "setting")
		{
			mainPanel.SetActive(value: false);
			settingPanel.SetActive(value: true);
		}
		if (Btnname == "shop")
		{
			mainPanel.SetActive(value: false);
			shoppanel.SetActive(value: true);
			shopCanvas.SetActive(value: true);
			shopCam.SetActive(value: true);
			mainCanvas.SetActive(value: false);
			mainCam.SetActive(value: false);
			Invoke("inter", 0.5f);
		}
		if (Btnname == "quit")
		{
			mainPanel.SetActive(value: false);
			quitpanel.SetActive(value: true);
			Invoke("inter", 0.5f);
		}
		if (Btnname == "rateus")
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
		}
		if (Btnname == "more")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		if (Btnname == "quityes")
		{
			Application.Quit();
		}
		if (Btnname != "back")
		{
			return;
		}
		if (levelselectionAssault.activeSelf)
		{
			mainPanel.SetActive(value: true);
			levelselectionAssault.SetActive(value: false);
		}
		if (creditsPanel.activeSelf)
		{
			mainPanel.SetActive(value: true);
			creditsPanel.SetActive(value: false);
		}
		if (modePanel.activeSelf)
		{
			modePanel.SetActive(value: false);
			mainPanel.SetActive(value: true);
		}
		if (levelselectionSniper.activeSelf)
		{
			mainPanel.SetActive(value: true);
			levelselectionSniper.SetActive(value: false);
		}
		if (levelselectionSBreach.activeSelf)
		{
			mainPanel.SetActive(value: true);
			levelselectionSBreach.SetActive(value: false);
		}
		if (levelSelectionSideMissions.activeSelf)
		{
			mainPanel.SetActive(value: true);
			levelSelectionSideMissions.SetActive(value: false);
		}
		// Leaves the shop view for the main view, swapping both the canvases and the cameras.
		if (shopCanvas.activeSelf)
		{
			mainPanel.SetActive(value: true);
			mainCanvas.SetActive(value: true);
			mainCam.SetActive(value: true);
			shopCanvas.SetActive(value: false);
			shopCam.SetActive(value: false);
		}
		if (quitpanel.activeSelf)
		{
			mainPanel.SetActive(value: true);
			quitpanel.SetActive(value: false);
		}
		if (settingPanel.activeSelf)
		{
			mainPanel.SetActive(value: true);
			settingPanel.SetActive(value: false);
		}
		// These run after the shopCanvas check, so when a gun list is open inside the shop they
		// turn the shop camera and canvas back on after that check turned them off.
		if (assaultItems.activeSelf)
		{
			shopCam.SetActive(value: true);
			shopCanvas.SetActive(value: true);
			shoppanel.SetActive(value: true);
			assaultItems.SetActive(value: false);
			playerGuns.SetActive(value: false);
			mainCanvas.SetActive(value: false);
			mainCam.SetActive(value: false);
		}
		if (sniperItems.activeSelf)
		{
			shopCam.SetActive(value: true);
			shopCanvas.SetActive(value: true);
			shoppanel.SetActive(value: true);
			sniperItems.SetActive(value: false);
			sniperGuns.SetActive(value: false);
			mainCanvas.SetActive(value: false);
			mainCam.SetActive(value: false);
		}
		if (BreachItems.activeSelf)
		{
			shopCam.SetActive(value: true);
			shopCanvas.SetActive(value: true);
			shoppanel.SetActive(value: true);
			BreachItems.SetActive(value: false);
			breachGuns.SetActive(value: false);
			mainCanvas.SetActive(value: false);
			mainCam.SetActive(value: false);
		}
	}

	/// <summary>
	/// Keeps the chosen level number in a static field, so it persists through the scene load.
	/// </summary>
	public void SelectLevel(int level)
	{
		LeveltoLoad = level;
	}

	/// <summary>
	/// Values 0 to 2 only set the mode flags and wait for ModeNext; 3 also opens the side mission
	/// level panel at once, and any other value changes nothing.
	/// </summary>
	public void modeSelect(int mode_no)
	{
		if (mode_no == 0)
		{
			assault = true;
			sniper = false;
			Breach = false;
			sidemissions = false;
		}
		if (mode_no == 1)
		{
			sniper = true;
			assault = false;
			Breach = false;
			sidemissions = false;
		}
		if (mode_no == 2)
		{
			Breach = true;
			assault = false;
			sniper = false;
			sidemissions = false;
		}
		if (mode_no != 3)
		{
			return;
		}
		sidemissions = true;
		Breach = false;
		assault = false;
		sniper = false;
		if (sidemissions)
		{
			levelSelectionSideMissions.SetActive(value: true);
			levelselectionSBreach.SetActive(value: false);
			levelselectionAssault.SetActive(value: false);
			levelselectionSniper.SetActive(value: false);
			modePanel.SetActive(value: false);
		}
	}

	/// <summary>
	/// Opens the level panel for the flag set by modeSelect; if no flag is set, only the
	/// interstitial is scheduled.
	/// </summary>
	public void ModeNext()
	{
		if (assault)
		{
			levelselectionAssault.SetActive(value: true);
			levelselectionSniper.SetActive(value: false);
			levelselectionSBreach.SetActive(value: false);
			modePanel.SetActive(value: false);
			levelSelectionSideMissions.SetActive(value: false);
		}
		if (sniper)
		{
			levelselectionSniper.SetActive(value: true);
			levelselectionAssault.SetActive(value: false);
			levelselectionSBreach.SetActive(value: false);
			modePanel.SetActive(value: false);
			levelSelectionSideMissions.SetActive(value: false);
		}
		if (Breach)
		{
			levelselectionSBreach.SetActive(value: true);
			levelselectionAssault.SetActive(value: false);
			levelselectionSniper.SetActive(value: false);
			modePanel.SetActive(value: false);
			levelSelectionSideMissions.SetActive(value: false);
		}
		if (sidemissions)
		{
			levelSelectionSideMissions.SetActive(value: true);
			levelselectionSBreach.SetActive(value: false);
			levelselectionAssault.SetActive(value: false);
			levelselectionSniper.SetActive(value: false);
			modePanel.SetActive(value: false);
		}
		Invoke("inter", 0.5f);
	}

	public void LetsKill()
	{
		// The int overload excludes the maximum, so tip is 1 to 5.
		int tip = Random.Range(1, 6);
		if (tip == 1)
		{
			loadingText.text = ls1;
		}
		if (tip == 2)
		{
			loadingText.text = ls2;
		}
		if (tip == 3)
		{
			loadingText.text = ls3;
		}
		if (tip == 4)
		{
			loadingText.text = ls4;
		}
		if (tip == 5)
		{
			loadingText.text = ls5;
		}
		// The panel is shown before LoadLevel so the chosen tip is on screen while the next scene
		// in build order loads.
		loadingpanel.SetActive(value: true);
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	/// <summary>
	/// Pauses or resumes every sound through the AudioListener; issound starts true, as sound is
	/// on, so the first press mutes.
	/// </summary>
	public void sound()
	{
		issound = !issound;
		if (issound)
		{
			soundOn.SetActive(value: true);
			soundoFF.SetActive(value: false);
			AudioListener.pause = false;
		}
		if (!issound)
		{
			soundOn.SetActive(value: false);
			soundoFF.SetActive(value: true);
			AudioListener.pause = true;
		}
	}

	/// <summary>
	/// ismusic starts true, as music is on, so the first press turns the music off by disabling its
	/// GameObject.
	/// </summary>
	public void music()
	{
		ismusic = !ismusic;
		if (ismusic)
		{
			musicOn.SetActive(value: true);
			musicOff.SetActive(value: false);
			musicSource.SetActive(value: true);
		}
		if (!ismusic)
		{
			musicOn.SetActive(value: false);
			musicOff.SetActive(value: true);
			musicSource.SetActive(value: false);
		}
	}

	/// <summary>
	/// Moves the assault carousel one step: it hides the current model and name, changes index,
	/// shows the new ones, then sets the buy, select, price and Equiped state for the new index.
	/// </summary>
	public void leftRight(string name)
	{
		if (name == "next")
		{
			print("next gun");
			print("next");
			print("index" + index);
			prevButton.SetActive(value: true);
			playerGuns.transform.GetChild(index).gameObject.SetActive(value: false);
			gunnamesAssault.transform.GetChild(index).gameObject.SetActive(value: false);
			index++;
			// Hides next at the last child, e.g. with 5 gun children, stepping from index 3 to 4
			// hides it because 4 >= 5 - 1.
			if (index >= playerGuns.transform.childCount - 1)
			{
				nextButton.SetActive(value: false);
			}
			playerGuns.transform.GetChild(index).gameObject.SetActive(value: true);
			gunnamesAssault.transform.GetChild(index).gameObject.SetActive(value: true);
		}
		if (name == "prev")
		{
			print("previous");
			nextButton.SetActive(value: true);
			playerGuns.transform.GetChild(index).gameObject.SetActive(value: false);
			gunnamesAssault.transform.GetChild(index).gameObject.SetActive(value: false);
			index--;
			// Hides prev on reaching index 0, so with both end buttons hidden, index stays within
			// the children.
			if (index <= 0)
			{
				prevButton.SetActive(value: false);
			}
			playerGuns.transform.GetChild(index).gameObject.SetActive(value: true);
			gunnamesAssault.transform.GetChild(index).gameObject.SetActive(value: true);
		}
		// Index 0 is always shown as owned, with no price and no buy button.
		if (index == 0)
		{
			buyButton.SetActive(value: false);
			selectButton.SetActive(value: true);
			Equiped.SetActive(value: true);
			print("index 0 is gonig" + index);
			return;
		}
		// Unlock flags are keyed by index, e.g. "unlock3" for the fourth gun, and Buy is what sets
		// them.
		if (PlayerPrefs.GetInt("unlock" + index) == 1)
		{
			buyButton.SetActive(value: false);
			selectButton.SetActive(value: true);
			CarPrice.text = "UnLocked";
			Equiped.SetActive(value: true);
			return;
		}
		buyButton.SetActive(value: true);
		selectButton.SetActive(value: false);
		CarPrice.enabled = true;
		// Shows the price for a locked gun, e.g. 700 becomes "700$".
		CarPrice.text = Prices[index] + "$";
		Equiped.SetActive(value: false);
	}

	/// <summary>
	/// Spends Prices[index] when totalCash covers it, with a price equal to the cash being enough:
	/// 1000 cash and a 700 price leaves 300, saved together with the unlock flag. Otherwise the
	/// no-cash popup opens and nothing is saved.
	/// </summary>
	public void Buy()
	{
		if (Prices[index] <= totalCash)
		{
			print("purcahsed");
			PlayerPrefs.SetInt("unlock" + index, 1);
			buyButton.SetActive(value: false);
			selectButton.SetActive(value: true);
			totalCash -= Prices[index];
			PlayerPrefs.SetInt("totalcash", totalCash);
			// Reads back the value just saved, so totalCash and PlayerPrefs agree.
			totalCash = PlayerPrefs.GetInt("totalcash");
			print("remainingcash" + totalCash);
		}
		else
		{
			print("not enough cash");
			buyButton.SetActive(value: true);
			selectButton.SetActive(value: false);
			noCash.SetActive(value: true);
		}
	}

	/// <summary>
	/// Closes the popup that a failed Buy, BuySniper or BuyBreach opened.
	/// </summary>
	public void OkayNoCash()
	{
		noCash.SetActive(value: false);
	}

	/// <summary>
	/// Shows one gun category's list and models and hides the other two. Only the breach case also
	/// refreshes the buy and select buttons, and only when the gun at the current breach index is
	/// unlocked.
	/// </summary>
	public void ShopItems(string category)
	{
		if (category == "assault")
		{
			assaultItems.SetActive(value: true);
			sniperItems.SetActive(value: false);
			BreachItems.SetActive(value: false);
			playerGuns.SetActive(value: true);
			sniperGuns.SetActive(value: false);
			breachGuns.SetActive(value: false);
		}
		if (category == "sniper")
		{
			sniperItems.SetActive(value: true);
			assaultItems.SetActive(value: false);
			BreachItems.SetActive(value: false);
			sniperGuns.SetActive(value: true);
			playerGuns.SetActive(value: false);
			breachGuns.SetActive(value: false);
		}
		if (category == "breach")
		{
			if (PlayerPrefs.GetInt("unlockbreach" + indexbreach) == 1)
			{
				buyButtonbreach.SetActive(value: false);
				selectButtonbreach.SetActive(value: true);
				breachText.text = "UnLocked";
			}
			BreachItems.SetActive(value: true);
			assaultItems.SetActive(value: false);
			sniperItems.SetActive(value: false);
			breachGuns.SetActive(value: true);
			sniperGuns.SetActive(value: false);
			playerGuns.SetActive(value: false);
		}
	}

	/// <summary>
	/// The argument is ignored; the equipped gun is always the one shown in the carousel.
	/// </summary>
	public void selectGunAssault(int index_ag)
	{
		playerGuns.SetActive(value: false);
		assaultItems.SetActive(value: false);
		shoppanel.SetActive(value: true);
		assaultGunno = index;
	}

	/// <summary>
	/// The same carousel rules as leftRight, over sniperGuns and gunnamesSniper, with "unlocksnip"
	/// keys so that sniper unlocks never share a key with assault ones.
	/// </summary>
	public void leftRightforsniper(string name)
	{
		if (name == "next")
		{
			print("next gun");
			print("next");
			print("indexsnip" + indexSnip);
			prevButtonsnip.SetActive(value: true);
			sniperGuns.transform.GetChild(indexSnip).gameObject.SetActive(value: false);
			gunnamesSniper.transform.GetChild(indexSnip).gameObject.SetActive(value: false);
			indexSnip++;
			if (indexSnip >= sniperGuns.transform.childCount - 1)
			{
				nextButtonsnip.SetActive(value: false);
			}
			sniperGuns.transform.GetChild(indexSnip).gameObject.SetActive(value: true);
			gunnamesSniper.transform.GetChild(indexSnip).gameObject.SetActive(value: true);
		}
		if (name == "prev")
		{
			print("previous");
			nextButtonsnip.SetActive(value: true);
			sniperGuns.transform.GetChild(indexSnip).gameObject.SetActive(value: false);
			gunnamesSniper.transform.GetChild(indexSnip).gameObject.SetActive(value: false);
			indexSnip--;
			if (indexSnip <= 0)
			{
				prevButtonsnip.SetActive(value: false);
			}
			sniperGuns.transform.GetChild(indexSnip).gameObject.SetActive(value: true);
			gunnamesSniper.transform.GetChild(indexSnip).gameObject.SetActive(value: true);
		}
		if (indexSnip == 0)
		{
			buyButtonsnip.SetActive(value: false);
			selectButtonsnip.SetActive(value: true);
			Equiped.SetActive(value: true);
			return;
		}
		if (PlayerPrefs.GetInt("unlocksnip" + indexSnip) == 1)
		{
			buyButtonsnip.SetActive(value: false);
			selectButtonsnip.SetActive(value: true);
			snipText.text = "UnLocked";
			Equiped.SetActive(value: true);
			return;
		}
		print("not purchased");
		buyButtonsnip.SetActive(value: true);
		selectButtonsnip.SetActive(value: false);
		snipText.enabled = true;
		snipText.text = sniperPrices[indexSnip] + "$";
		Equiped.SetActive(value: false);
	}

	/// <summary>
	/// The same spending rule as Buy, using sniperPrices, the sniper index and the "unlocksnip"
	/// key.
	/// </summary>
	public void BuySniper()
	{
		if (sniperPrices[indexSnip] <= totalCash)
		{
			print("purcahsed");
			PlayerPrefs.SetInt("unlocksnip" + indexSnip, 1);
			buyButtonsnip.SetActive(value: false);
			selectButtonsnip.SetActive(value: true);
			totalCash -= sniperPrices[indexSnip];
			PlayerPrefs.SetInt("totalcash", totalCash);
			totalCash = PlayerPrefs.GetInt("totalcash");
			print("remainingcash" + totalCash);
		}
		else
		{
			print("not enough cash");
			buyButtonsnip.SetActive(value: true);
			selectButtonsnip.SetActive(value: false);
			noCash.SetActive(value: true);
		}
	}

	/// <summary>
	/// The argument is ignored; it equips the sniper showing in the carousel and returns to the
	/// shop panel.
	/// </summary>
	public void selectGunSniper(int index_sg)
	{
		sniperGuns.SetActive(value: false);
		sniperItems.SetActive(value: false);
		shoppanel.SetActive(value: true);
		sniperGunno = indexSnip;
	}

	/// <summary>
	/// The same carousel rules as leftRight, over breachGuns and gunnamesBreach, with
	/// "unlockbreach" keys; ShopItems reads the same key to refresh its buttons.
	/// </summary>
	public void leftRightforBreach(string name)
	{
		if (name == "next")
		{
			print("next gun");
			print("next");
			print("indexsnip" + indexbreach);
			prevButtonbreach.SetActive(value: true);
			breachGuns.transform.GetChild(indexbreach).gameObject.SetActive(value: false);
			gunnamesBreach.transform.GetChild(indexbreach).gameObject.SetActive(value: false);
			indexbreach++;
			if (indexbreach >= breachGuns.transform.childCount - 1)
			{
				nextButtonbreach.SetActive(value: false);
			}
			breachGuns.transform.GetChild(indexbreach).gameObject.SetActive(value: true);
			gunnamesBreach.transform.GetChild(indexbreach).gameObject.SetActive(value: true);
		}
		if (name == "prev")
		{
			print("previous");
			nextButtonbreach.SetActive(value: true);
			breachGuns.transform.GetChild(indexbreach).gameObject.SetActive(value: false);
			gunnamesBreach.transform.GetChild(indexbreach).gameObject.SetActive(value: false);
			indexbreach--;
			if (indexbreach <= 0)
			{
				prevButtonbreach.SetActive(value: false);
			}
			breachGuns.transform.GetChild(indexbreach).gameObject.SetActive(value: true);
			gunnamesBreach.transform.GetChild(indexbreach).gameObject.SetActive(value: true);
		}
		if (indexbreach == 0)
		{
			buyButtonbreach.SetActive(value: false);
			selectButtonbreach.SetActive(value: true);
			Equiped.SetActive(value: true);
			return;
		}
		if (PlayerPrefs.GetInt("unlockbreach" + indexbreach) == 1)
		{
			print(PlayerPrefs.GetInt("unlockbreach" + indexbreach));
			buyButtonbreach.SetActive(value: false);
			selectButtonbreach.SetActive(value: true);
			breachText.text = "UnLocked";
			Equiped.SetActive(value: true);
			return;
		}
		buyButtonbreach.SetActive(value: true);
		selectButtonbreach.SetActive(value: false);
		breachText.enabled = true;
		breachText.text = breachPrices[indexbreach] + "$";
		Equiped.SetActive(value: false);
	}

	/// <summary>
	/// The same spending rule as Buy, using breachPrices, the breach index and the "unlockbreach"
	/// key.
	/// </summary>
	public void BuyBreach()
	{
		if (breachPrices[indexbreach] <= totalCash)
		{
			print("purcahsed");
			PlayerPrefs.SetInt("unlockbreach" + indexbreach, 1);
			buyButtonbreach.SetActive(value: false);
			selectButtonbreach.SetActive(value: true);
			totalCash -= breachPrices[indexbreach];
			PlayerPrefs.SetInt("totalcash", totalCash);
			totalCash = PlayerPrefs.GetInt("totalcash");
			print("remainingcash" + totalCash);
		}
		else
		{
			print("not enough cash");
			buyButtonbreach.SetActive(value: true);
			selectButtonbreach.SetActive(value: false);
			noCash.SetActive(value: true);
		}
	}

	/// <summary>
	/// The argument is ignored; it equips the breach gun showing in the carousel and returns to the
	/// shop panel.
	/// </summary>
	public void selectGunBreach(int index_bg)
	{
		breachGuns.SetActive(value: false);
		BreachItems.SetActive(value: false);
		shoppanel.SetActive(value: true);
		breachGunno = indexbreach;
	}
}
