// A plain stand-in for the Unity engine, which these machines lack: only the members that the
// scripts, the example and the tests call, with Unity 4's behaviour, and a frame loop (EngineLoop)
// that the example calls in place of the engine's own. Time is simulated; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		/// <summary>
		/// Unity 4's shortcut to the object's Collider.
		/// </summary>
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds the component. A MonoBehaviour joins the scene, so the frame loop calls its Start
		/// and Update.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				EngineLoop.behaviours.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop resumes it from there.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.Resume(routine);
		}

		/// <summary>
		/// Starts this behaviour's coroutine method of that name, so that StopCoroutine can stop it.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)EngineLoop.Call(this, methodName);
			EngineLoop.named[routine] = new KeyValuePair<MonoBehaviour, string>(this, methodName);
			StartCoroutine(routine);
		}

		/// <summary>
		/// As in Unity 4, stops only the coroutines of this behaviour that were started by that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			KeyValuePair<MonoBehaviour, string> stopped = new KeyValuePair<MonoBehaviour, string>(this, methodName);
			EngineLoop.waiting.RemoveAll(routine => EngineLoop.named.TryGetValue(routine.Value, out var startedBy) && startedBy.Equals(stopped));
		}
	}

	/// <summary>
	/// Yielded by a coroutine to be resumed once the given seconds of simulated time have passed.
	/// </summary>
	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		internal static string loadedLevel;

		/// <summary>
		/// The scene ends at the end of this frame, and the frame loop gives back the level's name.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevel = name;
		}
	}

	/// <summary>
	/// The engine's frame loop for one scene: the behaviours that AddComponent gave it and the
	/// coroutines that they started.
	/// </summary>
	public static class EngineLoop
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();
		/// <summary>
		/// The behaviour and method name of each coroutine started by name.
		/// </summary>
		internal static readonly Dictionary<IEnumerator, KeyValuePair<MonoBehaviour, string>> named =
			new Dictionary<IEnumerator, KeyValuePair<MonoBehaviour, string>>();

		/// <summary>
		/// Plays one frame at the current time: each new behaviour's Start, every Update, then the
		/// coroutines that are due. Time then advances by step. Gives back the level loaded in this
		/// frame, whose loading ended the scene, or null.
		/// </summary>
		public static string Frame(float step)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (started.Add(behaviour))
					Call(behaviour, "Start");
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				Call(behaviour, "Update");
			foreach (KeyValuePair<float, IEnumerator> routine in waiting.ToArray())
				if (routine.Key <= Time.timeSinceLevelLoad && waiting.Remove(routine))
					Resume(routine.Value);
			string level = Application.loadedLevel;
			if (level == null)
			{
				Time.timeSinceLevelLoad += step;
				return null;
			}
			behaviours.Clear();
			started.Clear();
			waiting.Clear();
			named.Clear();
			Application.loadedLevel = null;
			Time.timeSinceLevelLoad = 0;
			return level;
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add(new KeyValuePair<float, IEnumerator>(
					Time.timeSinceLevelLoad + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		/// <summary>
		/// Calls the behaviour's method of that name, if it has one, and gives back its result.
		/// </summary>
		internal static object Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(behaviour, null);
		}
	}

	/// <summary>
	/// Saved ints and floats by key. Save writes them all to PlayerPrefs.txt in the working
	/// directory, which is read back on first use.
	/// </summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName))
						{
							string[] parts = line.Split('\t');
							values[parts[0]] = parts[1] == "float"
								? (object)float.Parse(parts[2], CultureInfo.InvariantCulture)
								: int.Parse(parts[2], CultureInfo.InvariantCulture);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object value) && value is int saved ? saved : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Values.TryGetValue(key, out object value) && value is float saved ? saved : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			using (StreamWriter writer = new StreamWriter(FileName))
				foreach (KeyValuePair<string, object> pair in Values)
					writer.WriteLine(string.Join("\t", pair.Key, pair.Value is float ? "float" : "int",
						Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, object>();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
