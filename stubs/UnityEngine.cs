// Stand-in for the Unity engine, not the engine itself: only the members that the scripts in src/ and the player
// call, each doing for these calls what the engine does. The scene list and the frame loop are in SceneManager.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Base of all that a scene holds.
	/// </summary>
	public class Object
	{
		/// <summary>
		/// Takes a GameObject and its children out of the scene.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				SceneManager.Remove(gameObject);
			}
		}
	}

	/// <summary>
	/// An object of the loaded scene; a new one belongs to that scene.
	/// </summary>
	public class GameObject : Object
	{
		public string name;

		public readonly Transform transform;

		private readonly List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// An object that this makes active in the hierarchy gets Awake now, with its active children.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
			{
				SceneManager.Activated(this);
			}
		}

		/// <summary>
		/// The first component of type T, or null when there is none.
		/// </summary>
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		private Transform parentTransform;

		private readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		/// <summary>
		/// Throws when index is out of range, as the engine does.
		/// </summary>
		public Transform GetChild(int index) => children[index];

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Base of the scripts: the frame loop sends them Awake, Start and Update by name.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Calls the method after time seconds of scaled time.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Delayed(methodName, time));
		}

		/// <summary>
		/// Runs the routine up to its first yield now, and on from each WaitForSeconds once that much scaled time
		/// has passed.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			SceneManager.Resume(this, routine);
		}

		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
		}

		private IEnumerator Delayed(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Send(methodName);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity => new Quaternion { w = 1f };

		/// <summary>
		/// A turn of angle degrees about axis.
		/// </summary>
		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float half = angle * MathF.PI / 360f;
			float scale = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion { x = axis.x * scale, y = axis.y * scale, z = axis.z * scale, w = MathF.Cos(half) };
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion
		{
			x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
		};

		/// <summary>
		/// Turns the point by this rotation: q v q*, with v as a quaternion of w 0.
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion { x = v.x, y = v.y, z = v.z } * new Quaternion { x = -q.x, y = -q.y, z = -q.z, w = q.w };
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// The frame's time times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		/// <summary>
		/// A whole number from min to max, max excluded.
		/// </summary>
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class QualitySettings
	{
		/// <summary>
		/// A new project has six levels, 0 to 5, and starts on the highest.
		/// </summary>
		private static int level = 5;

		public static void SetQualityLevel(int index)
		{
			level = index;
		}

		public static int GetQualityLevel() => level;
	}

	/// <summary>
	/// Saved whole numbers, kept as key=value lines in PlayerPrefs.txt in the working folder, so that they survive a
	/// restart as on a phone.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string File = "PlayerPrefs.txt";

		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			System.IO.File.WriteAllLines(File, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		/// <summary>
		/// The build index of the loaded scene.
		/// </summary>
		public static int loadedLevel => SceneManager.loadedLevel;

		/// <summary>
		/// Loads the scene when the frame, or the click, ends.
		/// </summary>
		public static void LoadLevel(int index)
		{
			SceneManager.RequestLoad(index);
		}

		public static void LoadLevel(string name)
		{
			SceneManager.RequestLoad(SceneManager.IndexOf(name));
		}

		/// <summary>
		/// Ends the program. PlayerPrefs are written on every SetInt, so nothing is left to save.
		/// </summary>
		public static void Quit()
		{
			Environment.Exit(0);
		}

		/// <summary>
		/// Prints the link; nothing is opened.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}
}
