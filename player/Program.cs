// The start: does the host's part and no more. It builds the scenes in build order from the real scripts with blank
// placeholder objects, runs the frame loop, and reads button clicks as typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main registers one builder per scene, loads the first, then turns each input line into one
/// command. A click goes through SceneManager.Call, so a scene load that it asks for happens before
/// the next line is read. Wait is the only command that runs frames.
/// </summary>
internal static class Program
{
	/// <summary>
	/// Static is included so that get and set reach static fields too; for those Run passes a null
	/// target and needs no script in the scene.
	/// </summary>
	private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

	/// <summary>
	/// Name of the last loaded scene, kept by the sceneLoaded handler in Main for the show header
	/// and for the error message of Find.
	/// </summary>
	private static string scene;

	private static void Main()
	{
		// Build order gives splash index 0, storyLine 1, mainmenu 2 and gameplay 3, and
		// LoadScene(0) below starts at splash. A scene loaded by name must match one of these
		// names exactly, since IndexOf compares them with ==. Both splash and storyLine hold only
		// a startloading script with blank placeholders.
		SceneManager.AddToBuild("splash", () => Script<startloading>());
		SceneManager.AddToBuild("storyLine", () => Script<startloading>());
		SceneManager.AddToBuild("mainmenu", MainMenu);
		SceneManager.AddToBuild("gameplay", Gameplay);
		// sceneLoaded is raised after the new scene's Awake calls and before any Start, so the
		// "scene:" line comes ahead of whatever Start prints.
		SceneManager.sceneLoaded += name => Console.WriteLine("scene: " + (scene = name));
		SceneManager.LoadScene(0);
		string line;
		// The loop ends when input ends and ReadLine returns null; a quit click ends the program
		// through Environment.Exit instead.
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one, and a blank line gives no words, which Run ignores.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				Run(words);
			}
			catch (Exception exception) when (exception is ArgumentException || exception is FormatException || exception is InvalidCastException || exception is OverflowException)
			{
				// Only these bad-input exceptions are reported and skipped; any other type leaves
				// Main and ends the program. An exception inside a clicked method is already
				// printed by SceneManager's Log.
				Console.WriteLine($"can't do \"{line}\": {exception.Message}");
			}
		}
	}

	private static void Run(string[] words)
	{
		// Every word after the third forms the argument text: "set mainmenu assaultGunno 3" gives
		// "3". A get has exactly three words, so it gets an empty text that it never uses.
		string value = string.Join(" ", words.Skip(3));
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			// A click with fewer than three words, like any other malformed command, falls to
			// default and reports the command list.
			case "click" when words.Length >= 3:
				MonoBehaviour script = Find(words[1]);
				MethodInfo method = script.GetType().GetMethod(words[2], BindingFlags.Public | BindingFlags.Instance)
					?? throw new ArgumentException($"{words[1]} has no public method {words[2]}");
				// Every parameter is fed the same argument text, converted to its own type: "click
				// mainmenu SelectLevel 13" passes the int 13. A method with no parameters ignores
				// the text, and one with parameters but no text throws "a value is missing".
				object[] arguments = method.GetParameters().Select(parameter => Convert(value, parameter.ParameterType)).ToArray();
				// Call runs the method inside Log, so an exception in it is printed with its inner
				// type, not as TargetInvocationException. Call then performs any scene load that
				// the method requested.
				SceneManager.Call(() => method.Invoke(script, arguments));
				break;
			// Both cases share one section: the type is found by its plain name in GameManager's
			// assembly, then a public field by name, instance or static.
			case "set" when words.Length >= 4:
			case "get" when words.Length == 3:
				FieldInfo field = (typeof(GameManager).Assembly.GetType(words[1]) ?? throw new ArgumentException("no script " + words[1])).GetField(words[2], Members)
					?? throw new ArgumentException($"{words[1]} has no public field {words[2]}");
				// An instance field is read from or written to the first script of that class in
				// the loaded scene, so Find throws when the scene has none.
				object target = field.IsStatic ? null : Find(words[1]);
				if (words[0] == "set")
				{
					// ChangeType turns the text into the field's type, "3" into an int and "True"
					// into a bool. A type it cannot convert to raises InvalidCastException, which
					// Main catches.
					field.SetValue(target, Convert(value, field.FieldType));
				}
				else
				{
					Console.WriteLine($"{words[1]}.{words[2]} = {field.GetValue(target)}");
				}
				break;
			case "wait" when words.Length == 2:
				// Each second is 50 frames of 0.02 s: "wait 9.9" runs 495 frames and "wait 0.1"
				// runs five. Frame scales the time by timeScale, so while it is 0 the frames still
				// run but the clock does not move.
				for (int frame = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 50f); frame > 0; frame--)
				{
					SceneManager.Frame(0.02f);
				}
				break;
			case "show":
				// The "==" header starts each view and reports the engine settings, which are not
				// objects.
				Console.WriteLine($"== {scene}, timeScale {Time.timeScale}, sound paused {AudioListener.pause}, quality {QualitySettings.GetQualityLevel()}");
				// Only roots are walked here; Show recurses into the children itself.
				foreach (GameObject root in SceneManager.sceneObjects.Where(gameObject => gameObject.transform.parent == null))
				{
					Show(root, "");
				}
				break;
			default:
				throw new ArgumentException("unknown command; the commands are click SCRIPT METHOD [ARG], set SCRIPT FIELD VALUE, get SCRIPT FIELD, wait SECONDS and show");
		}
	}

	/// <summary>
	/// The first script of that class in the loaded scene.
	/// </summary>
	private static MonoBehaviour Find(string name) => SceneManager.sceneObjects.SelectMany(gameObject => gameObject.GetComponents<MonoBehaviour>()).FirstOrDefault(script => script.GetType().Name == name)
		?? throw new ArgumentException($"no {name} in the scene {scene}");

	/// <summary>
	/// Parsing uses the invariant culture, so decimals take a dot whatever the machine's settings.
	/// Empty text is refused here instead of being passed to ChangeType.
	/// </summary>
	private static object Convert(string value, Type type) => value.Length > 0
		? System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture)
		: throw new ArgumentException("a value is missing");

	/// <summary>
	/// An active object and its active children as a tree: the name, the position where not zero, a Text's text,
	/// (locked) for a Button not interactable or not enabled, (hidden) for a MeshRenderer not enabled.
	/// </summary>
	private static void Show(GameObject gameObject, string indent)
	{
		// An inactive object is left out together with its whole subtree, because the return comes
		// before the loop over the children.
		if (!gameObject.activeSelf)
		{
			return;
		}
		string line = indent + gameObject.name;
		// Objects at the origin print no position. Placeholder Transforms from Script start away
		// from it, so they print one.
		if (!gameObject.transform.position.Equals(default(Vector3)))
		{
			line += " at " + gameObject.transform.position;
		}
		if (gameObject.GetComponent<Text>() is Text text)
		{
			line += $" \"{text.text}\"";
		}
		if (gameObject.GetComponent<Button>() is Button button && !(button.interactable && button.enabled))
		{
			line += " (locked)";
		}
		if (gameObject.GetComponent<MeshRenderer>() is MeshRenderer renderer && !renderer.enabled)
		{
			line += " (hidden)";
		}
		Console.WriteLine(line);
		for (int i = 0; i < gameObject.transform.childCount; i++)
		{
			Show(gameObject.transform.GetChild(i).gameObject, indent + "  ");
		}
	}

	/// <summary>
	/// The script on an object named after its class, each of its object, Transform and Text fields given a blank
	/// placeholder named after the field; each Transform stands at a position of its own.
	/// </summary>
	private static T Script<T>() where T : MonoBehaviour, new()
	{
		// The GameObject constructor adds each new object to the scene being built, so the script
		// and every placeholder belong to that scene.
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		// Only public instance fields of these three types get placeholders; arrays, numbers and
		// strings keep their defaults unless a scene builder sets them.
		FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
		for (int i = 0; i < fields.Length; i++)
		{
			if (fields[i].FieldType == typeof(GameObject))
			{
				fields[i].SetValue(script, new GameObject(fields[i].Name));
			}
			if (fields[i].FieldType == typeof(Text))
			{
				fields[i].SetValue(script, new GameObject(fields[i].Name).AddComponent<Text>());
			}
			if (fields[i].FieldType == typeof(Transform))
			{
				Transform point = new GameObject(fields[i].Name).transform;
				// x is the field's index plus one, counted over all fields, so a Transform third
				// among the fields stands at (3, 0, 0). No two Transforms of one script share a
				// position.
				point.position = new Vector3(i + 1, 0f, 0f);
				fields[i].SetValue(script, point);
			}
		}
		return script;
	}

	/// <summary>
	/// Gives parent count children named after it, the first shown shown.
	/// </summary>
	private static void Children(GameObject parent, int count, int shown)
	{
		for (int i = 0; i < count; i++)
		{
			// With count 4, playerGuns gets playerGuns0 to playerGuns3; with shown 1, only
			// playerGuns0 is active.
			GameObject child = new GameObject(parent.name + i);
			child.transform.parent = parent.transform;
			// SceneManager.Activated does nothing while a scene is being built, so switching
			// children here wakes no script.
			child.SetActive(i < shown);
		}
	}

	/// <summary>
	/// Objects switched off during the build start hidden, and scripts on them or under them get no
	/// Awake until something activates them.
	/// </summary>
	private static void Off(params GameObject[] gameObjects)
	{
		foreach (GameObject gameObject in gameObjects)
		{
			gameObject.SetActive(false);
		}
	}

	private static void MainMenu()
	{
		mainmenu menu = Script<mainmenu>();
		Children(menu.playerGuns, 4, 1);
		Children(menu.gunnamesAssault, 4, 1);
		Children(menu.sniperGuns, 3, 1);
		Children(menu.gunnamesSniper, 3, 1);
		Children(menu.breachGuns, 2, 1);
		Children(menu.gunnamesBreach, 2, 1);
		// Each array holds one price per child made above: four assault, three sniper and two
		// breach guns, with the first gun free.
		menu.Prices = new[] { 0, 1000, 2000, 3000 };
		menu.sniperPrices = new[] { 0, 1500, 2500 };
		menu.breachPrices = new[] { 0, 2000 };
		(menu.ls1, menu.ls2, menu.ls3, menu.ls4, menu.ls5) = ("loading tip 1", "loading tip 2", "loading tip 3", "loading tip 4", "loading tip 5");
		Off(menu.assaultItems, menu.sniperItems, menu.BreachItems, menu.noCash, menu.levelselectionAssault, menu.levelselectionSniper, menu.levelselectionSBreach,
			menu.levelSelectionSideMissions, menu.creditsPanel, menu.settingPanel, menu.quitpanel, menu.loadingpanel);
		// One root lock object per field, each given a Button that starts not interactable, so
		// show marks it (locked) unless a script enables it.
		LevelLockUnlock locks = Script<LevelLockUnlock>();
		// DeclaredOnly keeps out the public enabled field inherited from Behaviour, which the
		// GameObject cast would otherwise fail on.
		foreach (FieldInfo field in typeof(LevelLockUnlock).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			((GameObject)field.GetValue(locks)).AddComponent<Button>().interactable = false;
		}
	}

	private static void Gameplay()
	{
		GameManager game = Script<GameManager>();
		// Every level child starts inactive, so a mission shows only after a script activates its
		// child.
		Children(game.getLevelAssault, 10, 0);
		Children(game.getLevelSniper, 10, 0);
		Children(game.getLevelBreach, 10, 0);
		Children(game.getSideMissions, 2, 0);
		// Each breach level gets a door with a Breaching script. No door wakes at load, because
		// the levels are inactive; a door's Awake sets Breaching.instance only when its level is
		// activated.
		for (int i = 0; i < game.getLevelBreach.transform.childCount; i++)
		{
			GameObject door = new GameObject("door");
			door.transform.parent = game.getLevelBreach.transform.GetChild(i);
			door.AddComponent<Breaching>();
		}
		Children(game.FadePanel, 1, 1);
		// The gun parts get a MeshRenderer so that show can mark as (hidden) those whose renderer
		// is turned off.
		foreach (GameObject part in new[] { game.ak47Body, game.ak47mag, game.ak47scope, game.svdBody, game.svdmag, game.svdscope, game.shotgunBody, game.shotgunBullet })
		{
			part.AddComponent<MeshRenderer>();
		}
		// With FPSPlayer on the Player, "get FPSPlayer armourPoints" finds a script in the
		// gameplay scene.
		game.Player.AddComponent<FPSPlayer>();
		// FadePanel is switched off last, so its one active child shows as soon as FadePanel is
		// activated.
		Off(game.getLevelAssault, game.getLevelSniper, game.getLevelBreach, game.getSideMissions, game.SniperPanel, game.infoPanel, game.FadePanel);
	}
}
