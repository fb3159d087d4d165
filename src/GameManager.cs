/*
 * Runs one level's session from static menu choices: the mode flags on mainmenu (assault, sniper,
 * Breach, sidemissions), the level number LeveltoLoad, and each mode's gun number. Awake turns on
 * the chosen mode's level group and that level's child object. Start then picks the weapon buttons
 * and gun models, moves Player to the level's spawn point and applies or clears armour. Update
 * compares deathCounter with each level's kill target and starts showPanel once per scene, which
 * pays cash, saves the level as cleared and triggers ads. The remaining public methods are UI
 * handlers that change Time.timeScale, load scenes or hide panels.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour 
{
	/// <summary>
	/// Set in Start rather than Awake, so until this Start runs the static still holds whatever it
	/// held before.
	/// </summary>
	public static GameManager instance = null;

	[Header ("level_1")]
	public GameObject FadePanel;
	[Header ("Facroy Special Level")]
	public GameObject carSpecial;
	[Header ("GamePanels")]
	public GameObject PausePanel;
	public GameObject completePanel;
	public GameObject FailPanel;
	public GameObject getLevelAssault;
	public GameObject getLevelSniper;
	public GameObject getLevelBreach;
	public GameObject getSideMissions;
	/// <summary>
	/// Spawn points. levelpos is used for assault level 0 and levelpos2 to levelpos10 for assault
	/// levels 1 to 9. levelpos11 to levelpos30 serve the sniper (11 to 20) and breach (21 to 30)
	/// levels with the same numbers. leveposFactory is for side mission 31 and levelposTerrorist
	/// for side mission 32.
	/// </summary>
	public Transform levelpos;
	public Transform levelpos2;
	public Transform levelpos3;
	public Transform levelpos4;
	public Transform levelpos5;
	public Transform levelpos6;
	public Transform levelpos7;
	public Transform levelpos8;
	public Transform levelpos9;
	public Transform levelpos10;
	public Transform levelpos11;
	public Transform levelpos21;
	public Transform levelpos22;
	public Transform levelpos23;
	public Transform levelpos24;
	public Transform levelpos25;
	public Transform levelpos26;
	public Transform levelpos27;
	public Transform levelpos28;
	public Transform levelpos29;
	public Transform levelpos30;
	public Transform carpos;
	public Transform leveposFactory;
	public Transform levelposTerrorist;
	public Transform levelpos12;
	public Transform levelpos13;
	public Transform levelpos14;
	public Transform levelpos15;
	public Transform levelpos16;
	public Transform levelpos17;
	public Transform levelpos18;
	public Transform levelpos19;
	public Transform levelpos20;
	public GameObject Player;
	public GameObject infoPanel;
	public UnityEngine.UI.Text InfoText;
	public int counter;
	/// <summary>
	/// Starts false, so the first Pause call pauses and the next one resumes.
	/// </summary>
	bool ispause;
	/// <summary>
	/// Completion guard for assault levels only; Start sets it true and Update clears it when it
	/// starts showPanel.
	/// </summary>
	bool once;
	/// <summary>
	/// Update compares this with a per-level kill target; nothing in this class increases it.
	/// </summary>
	public int deathCounter;
	public bool shotFired;
	/// <summary>
	/// Completion guard for sniper, breach and side-mission levels. On assault level 0 it instead
	/// guards the one-time info message, which is why that level's completion uses once.
	/// </summary>
	bool oncePanel=true;

	public int totalEnemyCount;

	/// <summary>
	/// When a level completes, showPanel adds 500 to this and then adds the result to the saved
	/// "totalcash".
	/// </summary>
	public int totalCash;
	[Header ("Guns Components")]
	public GameObject pistolButton;
	public GameObject AK47Button;
	public GameObject M4Button;
	public GameObject acr_body;
	public GameObject acr_mag;
	public GameObject M4_body;
	public GameObject M4_mag;
	[Header ("sniper Components")]
	public GameObject ak47Body;
	[Header ("sniper Components")]
	public GameObject svdBody;
	[Header ("sniper Components")]
	public GameObject BarretBody;
	public GameObject ak47mag;
	public GameObject svdmag;
	public GameObject Barretmag;
	public GameObject ak47scope;
	public GameObject svdscope;
	public GameObject Barretscope;
	[Header ("ShotGun Components")]
	public GameObject shotgunBody;
	[Header ("ShotGun Components")]
	public GameObject shotgunBullet;
	[Header ("ShotGun Components")]
	public GameObject csbody;
	[Header ("ShotGun Components")]
	public GameObject csbullet;
	/// <summary>
	/// Static, so the value set by next survives the scene load.
	/// </summary>
	public static bool isnext;
	public GameObject pickUpButton;
	public static int levelPlayed;

	/// <summary>
	/// Level numbers are laid out by mode: assault uses 0 to 9, sniper 11 to 20, breach 21 to 30
	/// and side missions 31 and 32. Each mode subtracts its first number to get a child index.
	/// </summary>
	void Awake()
	{
		// Time.timeScale persists across scene loads, so a scene entered from the pause panel at
		// timeScale 0 would otherwise start frozen.
		Time.timeScale = 1;
		if (global::mainmenu.assault) {
				getLevelAssault.SetActive (true);
				getLevelAssault.transform.GetChild (global::mainmenu.LeveltoLoad).gameObject.SetActive (true);
			}
		if (global::mainmenu.sniper) {
				getLevelSniper.SetActive (true);
				// Sniper level 11 maps to child 0 and level 20 to child 9; breach and side
				// missions work the same way, subtracting 21 and 31.
				getLevelSniper.transform.GetChild (global::mainmenu.LeveltoLoad - 11).gameObject.SetActive (true);
			}
		if (global::mainmenu.Breach) {
				getLevelBreach.SetActive (true);
				getLevelBreach.transform.GetChild (global::mainmenu.LeveltoLoad - 21).gameObject.SetActive (true);
			}
		if (global::mainmenu.sidemissions) {
				getSideMissions.SetActive (true);
				getSideMissions.transform.GetChild (global::mainmenu.LeveltoLoad - 31).gameObject.SetActive (true);
			}
	}

	public GameObject armourImage;
	public bool armourOnce;
	void Start () 
	{
		instance = this;

	

	// Sniper and breach levels get none of these three buttons, as the else branch below shows.
	if (global::mainmenu.assault || global::mainmenu.sidemissions) {
			if (global::mainmenu.LeveltoLoad != 0) {
				// Level 0 shows pickUpButton instead (see below), so the AK47 button is shown only
				// from level 1 on.
				AK47Button.SetActive (true);
			} else {
				AK47Button.SetActive (false);
			}

			// Side missions 31 and 32 show the pistol and M4 buttons whatever the saved unlock
			// keys hold.
			if (PlayerPrefs.GetInt ("unlock1") == 1 || global::mainmenu.LeveltoLoad == 31 || global::mainmenu.LeveltoLoad == 32) {
				pistolButton.SetActive (true);
			} else {
				pistolButton.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("unlock2") == 1 || PlayerPrefs.GetInt ("unlock3") == 1 || global::mainmenu.LeveltoLoad == 31 ||global::mainmenu.LeveltoLoad == 32) {
				M4Button.SetActive (true);
			} else {
				M4Button.SetActive (false);
			}
			// Only values 2 and 3 change these models; any other value leaves them as the scene
			// set them.
			if (global::mainmenu.assaultGunno == 2) {
				acr_body.SetActive (true);
				acr_mag.SetActive (true);
				M4_body.SetActive (false);
				M4_mag.SetActive (false);
			}
	
			if (global::mainmenu.assaultGunno == 3) {
				acr_body.SetActive (false);
				acr_mag.SetActive (false);
				M4_body.SetActive (true);
				M4_mag.SetActive (true);
			}
		} else {
			pistolButton.SetActive (false);
			AK47Button.SetActive (false);
			M4Button.SetActive (false);
		}
		if (global::mainmenu.sniper) {
			if (global::mainmenu.sniperGunno == 0) {
				// The AK47 parts are shown and hidden through their MeshRenderer, while the SVD
				// and Barret parts are toggled with SetActive. Any sniperGunno other than 0 to 2
				// leaves all of them as placed in the scene.
				ak47Body.GetComponent<MeshRenderer> ().enabled = true;
				svdBody.SetActive (false);
				BarretBody.SetActive (false);
				ak47mag.GetComponent<MeshRenderer> ().enabled = true;
				svdmag.SetActive (false);
				Barretmag.SetActive (false);
				ak47scope.GetComponent<MeshRenderer> ().enabled = true;
				svdscope.SetActive (false);
				Barretscope.SetActive (false);
			}

			if (global::mainmenu.sniperGunno == 1) {
				print ("svd sniper");
				svdBody.SetActive (true);
				svdmag.SetActive (true);
				svdscope.SetActive (true);
				svdBody.GetComponent<MeshRenderer> ().enabled = true;
				svdscope.GetComponent<MeshRenderer> ().enabled = true;
				svdmag.GetComponent<MeshRenderer> ().enabled = true;
				BarretBody.SetActive (false);
				ak47mag.GetComponent<MeshRenderer> ().enabled = false;
				Barretmag.SetActive (false);
				ak47scope.GetComponent<MeshRenderer> ().enabled = false;
				Barretscope.SetActive (false);
				ak47Body.GetComponent<MeshRenderer> ().enabled = false;

			}
			if (global::mainmenu.sniperGunno == 2) {
				ak47Body.GetComponent<MeshRenderer> ().enabled = false;
				svdBody.SetActive (false);
				BarretBody.SetActive (true);
				ak47mag.GetComponent<MeshRenderer> ().enabled = false;
				svdmag.SetActive (false);
				Barretmag.SetActive (true);
				ak47scope.GetComponent<MeshRenderer> ().enabled = false;
				svdscope.SetActive (false);
				Barretscope.SetActive (true);
			}
		}
		if (global::mainmenu.Breach) {
			if (global::mainmenu.breachGunno == 0) {
				shotgunBody.GetComponent<MeshRenderer> ().enabled = true;
				shotgunBullet.GetComponent<MeshRenderer> ().enabled = true;
				csbody.SetActive (false);
				csbullet.SetActive (false);
			}
			// Because of the else, any breachGunno other than 1 ends with the shotgun renderers on
			// and the cs objects off.
			if (global::mainmenu.breachGunno == 1) {
				shotgunBody.GetComponent<MeshRenderer> ().enabled = false;
				shotgunBullet.GetComponent<MeshRenderer> ().enabled = false;
				csbody.SetActive (true);
				csbullet.SetActive (true);
			} else {
				shotgunBody.GetComponent<MeshRenderer> ().enabled = true;
				shotgunBullet.GetComponent<MeshRenderer> ().enabled = true;
				csbody.SetActive (false);
				csbullet.SetActive (false);
			}
		}

			PausePanel.SetActive (false);
			completePanel.SetActive (false);
			once = true;



			// Only level 0 gets the fade intro: fadePanelFalse hides the panel after 15 seconds
			// and then shows the info text.
			if (global::mainmenu.LeveltoLoad == 0) {
			Player.transform.position = levelpos.position;
				pickUpButton.SetActive (true);
				FadePanel.SetActive (true);
				StartCoroutine(fadePanelFalse ());

			} else {
				pickUpButton.SetActive (false);
			}

			if (global::mainmenu.assault) {
				if (global::mainmenu.LeveltoLoad == 1) {
					Player.transform.position = levelpos2.position;
				}
				if (global::mainmenu.LeveltoLoad == 2) {
					Player.transform.position = levelpos3.position;
				}
				if (global::mainmenu.LeveltoLoad == 3) {
					Player.transform.position = levelpos4.position;
				}
				if (global::mainmenu.LeveltoLoad == 4) {
					Player.transform.position = levelpos5.position;
				}
				if (global::mainmenu.LeveltoLoad == 5) {
					Player.transform.position = levelpos6.position;
				}
				if (global::mainmenu.LeveltoLoad == 6) {
					Player.transform.position = levelpos7.position;
				}
				if (global::mainmenu.LeveltoLoad == 7) {
					Player.transform.position = levelpos8.position;
				}
				if (global::mainmenu.LeveltoLoad == 8) {
					Player.transform.position = levelpos9.position;
				}
				if (global::mainmenu.LeveltoLoad == 9) {
					Player.transform.position = levelpos10.position;
				}

			}
		// The sniper intro panel opens on levels 11, 12, 16, 17, 19 and 20, but not on 13, 14, 15
		// or 18.
		if (global::mainmenu.sniper) {
			if (global::mainmenu.LeveltoLoad == 11) {
				Player.transform.position = levelpos11.position;
				SniperPanel.SetActive (true);
			}
			if (global::mainmenu.LeveltoLoad == 12) {
				Player.transform.position = levelpos12.position;
				SniperPanel.SetActive (true);
			}
			if (global::mainmenu.LeveltoLoad == 13) {
				Player.transform.position = levelpos13.position;
			}
			if (global::mainmenu.LeveltoLoad == 14) {
				Player.transform.position = levelpos14.position;
			}
			if (global::mainmenu.LeveltoLoad == 15) {
				Player.transform.position = levelpos15.position;
			}
			if (global::mainmenu.LeveltoLoad == 16) {
				Player.transform.position = levelpos16.position;
				SniperPanel.SetActive (true);
			}
			if (global::mainmenu.LeveltoLoad == 17) {
				Player.transform.position = levelpos17.position;
				SniperPanel.SetActive (true);
			}
			if (global::mainmenu.LeveltoLoad == 18) {
				Player.transform.position = levelpos18.position;
			}
			if (global::mainmenu.LeveltoLoad == 19) {
				Player.transform.position = levelpos19.position;
				SniperPanel.SetActive (true);
			}
			if (global::mainmenu.LeveltoLoad == 20) {
				Player.transform.position = levelpos20.position;
				SniperPanel.SetActive (true);
			}
		}
		// Breach levels 21 to 23 also open the info panel with the C4 hint.
		if (global::mainmenu.Breach) {
			if (global::mainmenu.LeveltoLoad == 21) {
				infoPanel.SetActive (true);
				InfoText.text = "To plant C4 Stay Close to Door.";
				Player.transform.position = levelpos21.position;
			}
			if (global::mainmenu.LeveltoLoad == 22) {
				infoPanel.SetActive (true);
				InfoText.text = "To plant C4 Stay Close to Door.";
				Player.transform.position = levelpos22.position;
			}
			if (global::mainmenu.LeveltoLoad == 23) {
				infoPanel.SetActive (true);
				InfoText.text = "To plant C4 Stay Close to Door.";
				Player.transform.position = levelpos23.position;
			}
			if (global::mainmenu.LeveltoLoad == 24) {
				Player.transform.position = levelpos24.position;
			}
			if (global::mainmenu.LeveltoLoad == 25) {
				Player.transform.position = levelpos25.position;
			}
			if (global::mainmenu.LeveltoLoad == 26) {
				Player.transform.position = levelpos22.position;
			}
			if (global::mainmenu.LeveltoLoad == 26) {
				Player.transform.position = levelpos26.position;
			}
			if (global::mainmenu.LeveltoLoad == 27) {
				Player.transform.position = levelpos27.position;
			}
				if (global::mainmenu.LeveltoLoad == 28) {
				Player.transform.position = levelpos28.position;
			}
			if (global::mainmenu.LeveltoLoad == 29) {
				Player.transform.position = levelpos29.position;
			}
			if (global::mainmenu.LeveltoLoad ==30) {
				Player.transform.position = levelpos30.position;
			}
		}
		if (global::mainmenu.sidemissions) {
			if (global::mainmenu.LeveltoLoad == 31) {
				
				Player.transform.position = leveposFactory.position;

			}
			if (global::mainmenu.LeveltoLoad == 32) {
				infoPanel.SetActive (true);
				InfoText.text = "Try to Enter Base from different sides & use explosion barrels to fight and You Have all weapons.";
				Player.transform.position = levelposTerrorist.position;
				// Only this spawn point copies its rotation as well as its position.
				Player.transform.rotation = levelposTerrorist.rotation;
			} 
		}

		// GiveArmour is a one-shot static flag. It grants 200 armour to this level and is then
		// cleared, so the next scene loaded starts with 0 armour. FPSPlayer.instance must already
		// be set when this runs.
		if (_ads_manager.GiveArmour) {
			FPSPlayer.instance.armourPoints = 200;
			FPSPlayer.instance.isarmour = true;
			_ads_manager.GiveArmour = false;
		} else {
			FPSPlayer.instance.armourPoints = 0;
			FPSPlayer.instance.isarmour = false;
		}
	_ads_manager.Instance.HideBanner ();
	
	}


	void Update () 
	{
	
	// Runs every frame. Each branch waits for its level's kill target and starts showPanel once,
	// behind a guard flag.
	if(global::mainmenu.sidemissions)
	{
	if (global::mainmenu.LeveltoLoad == 31 && deathCounter >= 15) {
				if (oncePanel) {
					oncePanel = false;
					print ("complete");
					StartCoroutine (showPanel ());
				}
			}

		
		if (global::mainmenu.LeveltoLoad == 32 && deathCounter >= 22) {
			if (oncePanel) {
				oncePanel = false;
				print ("complete");
				StartCoroutine (showPanel ());
			}
		}
	
	}
		if (global::mainmenu.Breach) {
			// For breach levels up to 27 the target is LeveltoLoad minus 19, so level 21 needs 2
			// kills and level 27 needs 8.
			if (global::mainmenu.LeveltoLoad <=27 && deathCounter >= (global::mainmenu.LeveltoLoad - 19)) {
				if (oncePanel) {
					oncePanel = false;
					print ("Breach complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad==28 && deathCounter >= 5) {
				
				if (oncePanel) {
					oncePanel = false;
					print ("complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 29 || global::mainmenu.LeveltoLoad == 30) {
				if (deathCounter >= 7) {
					if (oncePanel) {
						oncePanel = false;
						StartCoroutine (showPanel ());
					}
				}
			}
		}
		if (global::mainmenu.sniper) {
			// For sniper levels up to 18 the target is LeveltoLoad minus 9, so level 11 needs 2
			// kills and level 18 needs 9. Levels 19 and 20 have their own targets of 11 and 13
			// below.
			if (global::mainmenu.LeveltoLoad <=18 && deathCounter >= (global::mainmenu.LeveltoLoad - 9)) {
				if (oncePanel) {
					oncePanel = false;
					print ("sniper complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 19 && deathCounter >= 11) {
				if (oncePanel) {
					oncePanel = false;
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad ==20 && deathCounter >= 13) {
				if (oncePanel) {
					oncePanel = false;
					StartCoroutine (showPanel ());
				}
			}
		}
		if (global::mainmenu.assault) {
			// Level 0 shows the pick-up hint at exactly 1 kill and completes at 3. The two steps
			// use separate flags, so each fires only once.
			if (global::mainmenu.LeveltoLoad == 0) {
				if (deathCounter == 1) {
					if (oncePanel) {
						oncePanel = false;
						infoPanel.SetActive (true);
						InfoText.text = "Pick Up Eenmy Weapon and Clear Area.";
					}

				}
				if (deathCounter >= 3) {
					if (once) {
						once = false;
						StartCoroutine (showPanel ());
					}
				}
			}

			// Assault kill targets: level 1 needs 6; levels 2 and 3 need 7; levels 4 and 5 need
			// 11; levels 6 to 8 need 13; level 9 needs 14.
			if (global::mainmenu.LeveltoLoad == 1 && deathCounter >= 6) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 2 && deathCounter >= 7) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 3 && deathCounter >= 7) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 4 && deathCounter >= 11) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 5 && deathCounter >= 11) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 6 && deathCounter >= 13) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 7 && deathCounter >= 13) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 8 && deathCounter >= 13) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
			if (global::mainmenu.LeveltoLoad == 9 && deathCounter >= 14) {
				if (once) {
					once = false;
					print ("lvel 2 complete");
					StartCoroutine (showPanel ());
				}
			}
		}


		}
	public void noFade ()
	{
		// Hides the fade panel at once, but a running fadePanelFalse still fires after its 15
		// seconds and shows the info panel.
		FadePanel.SetActive (false);

	}
	public GameObject SniperPanel;
	/// <summary>
	/// UI hook that forwards straight to the ads manager's rewarded ad.
	/// </summary>
	public void Rewarded_ad()
	{
		_ads_manager.Instance.ShowUnityRewardedAd ();
	}
	public void OkaySniper()
	{
		SniperPanel.SetActive (false);
	}
	/// <summary>
	/// Each call flips the paused state; the pause ads and banner are requested at once, as an
	/// Invoke waits on scaled time, which stands still at timeScale 0.
	/// </summary>
	public void Pause()
	{
		ispause = !ispause;
		if (ispause) {
				PausePanel.SetActive (true);
				pauseAds ();
			Time.timeScale = 0;

		}
		// The flag does not change between the two checks, so exactly one branch runs per call.
		if (!ispause) {
			Time.timeScale = 1;
			_ads_manager.Instance.HideBanner ();

				PausePanel.SetActive (false);
			}
	}
	public void pauseAds()
	{
		_ads_manager.Instance.pause_ads();
		_ads_manager.Instance.RequestBanner();
	}
	public void mainmenu() 
	{
		// Time.timeScale is not reset here, so leaving from the pause panel carries a timeScale of
		// 0 into the loaded scene.
		Application.LoadLevel ("mainmenu");
	}
	public void Restart ()
	{

		// Reloads the current scene. The static menu selections are unchanged, so the same level
		// and mode start again.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void next()
	{
		// Sets the static isnext before the load, because instance fields are lost when the scene
		// changes.
		isnext = true;
		Application.LoadLevel ("mainmenu");
	}

		public void RateUs() {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shootergame");
		}

	/// <summary>
	/// Started by Update at most once per scene, because the guard flags are cleared first.
	/// </summary>
	public IEnumerator showPanel ()
	{
			// The wait uses scaled time, so it stops while the game is paused.
			yield return new WaitForSeconds(3);
			completePanel.SetActive(true);

		// The 500 bonus is added to the in-level total before that total is saved.
		totalCash += 500;
		// The saved total becomes saved + totalCash, so a save of 3000 becomes 3500.
		PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")+totalCash);

		// Assault level n is saved as "levelassault" plus n+1, so level 0 writes levelassault1.
		if (global::mainmenu.assault) {
				if (global::mainmenu.LeveltoLoad == 0) {
				PlayerPrefs.SetInt ("levelassault1",1);
			}
				if (global::mainmenu.LeveltoLoad == 1) {
				PlayerPrefs.SetInt ("levelassault2",1);
				}
				if (global::mainmenu.LeveltoLoad == 2) {
				PlayerPrefs.SetInt ("levelassault3",1);
				}
				if (global::mainmenu.LeveltoLoad == 3) {
				PlayerPrefs.SetInt ("levelassault4",1);
				}
				if (global::mainmenu.LeveltoLoad == 4) {
				PlayerPrefs.SetInt ("levelassault5",1);
				}
				if (global::mainmenu.LeveltoLoad == 5) {
				PlayerPrefs.SetInt ("levelassault6",1);
				}
				if (global::mainmenu.LeveltoLoad == 6) {
				PlayerPrefs.SetInt ("levelassault7",1);
				}
				if (global::mainmenu.LeveltoLoad == 7) {
				PlayerPrefs.SetInt ("levelassault8",1);
				}
				if (global::mainmenu.LeveltoLoad == 8) {
				PlayerPrefs.SetInt ("levelassault9",1);
				}
				if (global::mainmenu.LeveltoLoad == 9) {
				PlayerPrefs.SetInt ("levelassault10",1);
				}
			print (PlayerPrefs.GetInt ("levelassault1"));
			}

			// This block checks the level range, not the sniper flag. Level 11 writes levelsniper1
			// and level 20 writes levelsniper10.
			if (global::mainmenu.LeveltoLoad >=11 && global::mainmenu.LeveltoLoad <= 20) {
				if (global::mainmenu.LeveltoLoad == 11) {
				PlayerPrefs.SetInt ("levelsniper1",1);
				}
				if (global::mainmenu.LeveltoLoad == 12) {
				PlayerPrefs.SetInt ("levelsniper2",1);
				}
				if (global::mainmenu.LeveltoLoad == 13) {
				PlayerPrefs.SetInt ("levelsniper3",1);
				}
				if (global::mainmenu.LeveltoLoad == 14) {
				PlayerPrefs.SetInt ("levelsniper4",1);
				}
				if (global::mainmenu.LeveltoLoad == 15) {
				PlayerPrefs.SetInt ("levelsniper5",1);
				}
				if (global::mainmenu.LeveltoLoad == 16) {
				PlayerPrefs.SetInt ("levelsniper6",1);
				}
				if (global::mainmenu.LeveltoLoad == 17) {
				PlayerPrefs.SetInt ("levelsniper7",1);
				}
				if (global::mainmenu.LeveltoLoad == 18) {
				PlayerPrefs.SetInt ("levelsniper8",1);
				}
				if (global::mainmenu.LeveltoLoad == 19) {
				PlayerPrefs.SetInt ("levelsniper9",1);
				}
				if (global::mainmenu.LeveltoLoad == 20) {
				PlayerPrefs.SetInt ("levelsniper10",1);
				}
			}
			// Breach level n writes "levelbreach" plus n-20. Side missions 31 and 32 only add
			// cash; no level key is saved for them.
			if (global::mainmenu.Breach) {
				if (global::mainmenu.LeveltoLoad == 21) {
				PlayerPrefs.SetInt ("levelbreach1",1);
				print ("breach");
				}
				if (global::mainmenu.LeveltoLoad == 22) {
				PlayerPrefs.SetInt ("levelbreach2",1);
				}
				if (global::mainmenu.LeveltoLoad == 23) {
				PlayerPrefs.SetInt ("levelbreach3",1);
				}
				if (global::mainmenu.LeveltoLoad == 24) {
				PlayerPrefs.SetInt ("levelbreach4",1);
				}
				if (global::mainmenu.LeveltoLoad == 25) {
				PlayerPrefs.SetInt ("levelbreach5",1);
				}
				if (global::mainmenu.LeveltoLoad == 26) {
				PlayerPrefs.SetInt ("levelbreach6",1);
				}
				if (global::mainmenu.LeveltoLoad == 27) {
				PlayerPrefs.SetInt ("levelbreach7",1);
				}
				if (global::mainmenu.LeveltoLoad == 28) {
				PlayerPrefs.SetInt ("levelbreach8",1);
				}
				if (global::mainmenu.LeveltoLoad == 29) {
				PlayerPrefs.SetInt ("levelbreach9",1);
				}
				if (global::mainmenu.LeveltoLoad == 30) {
				PlayerPrefs.SetInt ("levelbreach10",1);
				}

			}

		// Invoke runs on scaled time, so the completion ads fire half a second later and stay held
		// while timeScale is 0.
		Invoke ("CompleteAds", 0.5f);
	}

	public void CompleteAds()
	{
		_ads_manager.Instance.complete_ads();
		_ads_manager.Instance.RequestBanner();
	}

	public IEnumerator fadePanelFalse()
	{
			// Scaled seconds again, so pausing during the intro holds the fade panel up longer.
			yield return new WaitForSeconds(15);
			FadePanel.transform.GetChild(0).gameObject.SetActive(false);
			FadePanel.SetActive(false);
		infoPanel.SetActive(true);
			InfoText.text = "You have been Crashed on the Gates of City, Surve Alone against Mullah\'s Boys  ";
		}
	public void OkayInfoPanel()
	{
		infoPanel.SetActive (false);
		// Also resumes time when the info panel is closed; at normal speed this has no visible
		// effect.
		Time.timeScale = 1;
	}
	public void BrechingExplode()
	{
		// Breach levels' explode button; the actual work is done by the Breaching singleton.
		Breaching.instance.Explode ();
	}
}
