// Stand-in for the Unity engine's scene loading and frame loop, which the host (player/) drives: the scenes in build
// order, the loaded scene's objects, its invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		private static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();

		private static readonly List<GameObject> objects = new List<GameObject>();

		private static readonly List<(double due, MonoBehaviour owner, IEnumerator routine)> routines = new List<(double due, MonoBehaviour owner, IEnumerator routine)>();

		private static int? requested;

		private static bool building;

		/// <summary>
		/// Scaled time since the start, which invokes and coroutines wait on.
		/// </summary>
		private static double clock;

		public static int loadedLevel { get; private set; } = -1;

		/// <summary>
		/// Raised with the scene's name after its objects are built and awake, before their Start.
		/// </summary>
		public static event Action<string> sceneLoaded;

		/// <summary>
		/// Every object of the loaded scene, active or not.
		/// </summary>
		public static IReadOnlyList<GameObject> sceneObjects => objects;

		/// <summary>
		/// Adds a scene to the build order; build makes its objects.
		/// </summary>
		public static void AddToBuild(string name, Action build)
		{
			scenes.Add((name, build));
		}

		/// <summary>
		/// Loads a scene now: the old scene's objects, invokes and coroutines go, statics stay; then every Awake, then
		/// every Start, of the new scene's active objects.
		/// </summary>
		public static void LoadScene(int index)
		{
			requested = null;
			objects.Clear();
			routines.Clear();
			loadedLevel = index;
			building = true;
			scenes[index].build();
			building = false;
			foreach (MonoBehaviour script in Scripts().Where(script => script.gameObject.activeInHierarchy))
			{
				Awake(script);
			}
			sceneLoaded?.Invoke(scenes[index].name);
			StartNew();
		}

		/// <summary>
		/// Does what a click does, then the load that it asked for, if any.
		/// </summary>
		public static void Call(Action action)
		{
			Log(action);
			EndFrame();
		}

		/// <summary>
		/// One frame of seconds: Start on the scripts that have had none, Update on the enabled scripts of active
		/// objects, then the invokes and coroutines that are due.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			StartNew();
			foreach (MonoBehaviour script in Scripts().Where(script => script.started))
			{
				if (Running(script))
				{
					Log(() => script.Send("Update"));
				}
			}
			foreach (var due in routines.Where(routine => routine.due <= clock + 1e-6).ToArray())
			{
				routines.Remove(due);
				Resume(due.owner, due.routine);
			}
			EndFrame();
		}

		internal static void Add(GameObject gameObject)
		{
			objects.Add(gameObject);
		}

		internal static void Remove(GameObject gameObject)
		{
			gameObject.SetActive(false);
			gameObject.transform.parent = null;
			objects.RemoveAll(other => other == gameObject || IsChildOf(other.transform, gameObject.transform));
		}

		internal static void Activated(GameObject gameObject)
		{
			if (building)
			{
				return;
			}
			foreach (MonoBehaviour script in Scripts().Where(script => script.gameObject.activeInHierarchy && (script.gameObject == gameObject || IsChildOf(script.transform, gameObject.transform))))
			{
				Awake(script);
			}
		}

		internal static void RequestLoad(int index)
		{
			requested = index;
		}

		internal static int IndexOf(string name) => scenes.FindIndex(scene => scene.name == name);

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			Log(() =>
			{
				if (routine.MoveNext())
				{
					routines.Add((clock + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f), owner, routine));
				}
			});
		}

		private static MonoBehaviour[] Scripts() => objects.SelectMany(gameObject => gameObject.GetComponents<MonoBehaviour>()).ToArray();

		private static bool Running(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;

		private static bool IsChildOf(Transform transform, Transform parent) => transform.parent != null && (transform.parent == parent || IsChildOf(transform.parent, parent));

		private static void Awake(MonoBehaviour script)
		{
			if (!script.awoken)
			{
				script.awoken = true;
				Log(() => script.Send("Awake"));
			}
		}

		private static void StartNew()
		{
			foreach (MonoBehaviour script in Scripts().Where(script => script.awoken && !script.started))
			{
				if (Running(script))
				{
					script.started = true;
					Log(() => script.Send("Start"));
				}
			}
		}

		private static void EndFrame()
		{
			if (requested is int index)
			{
				LoadScene(index);
			}
		}

		/// <summary>
		/// An exception in a script is printed, as the engine's console shows it, and the game goes on.
		/// </summary>
		private static void Log(Action action)
		{
			try
			{
				action();
			}
			catch (Exception exception)
			{
				Exception thrown = exception is TargetInvocationException invocation ? invocation.InnerException : exception;
				Console.WriteLine(thrown.GetType().Name + ": " + thrown.Message);
			}
		}
	}
}
