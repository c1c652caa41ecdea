// Stand-in for the Unity engine, the host that loads these scripts; Unity does not run here and is not rebuilt.
// Only the members the scripts call, and the little of the engine's loop that sets them going: messages sent by name, Invoke, Engine.Frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		
		internal static List<GameObject> Scene = new List<GameObject>();
		internal static List<(float Due, MonoBehaviour Target, string Method)> Invokes = new List<(float, MonoBehaviour, string)>();
		internal static float Clock;
		
		public static void Frame (float seconds) {
			Clock += seconds * Time.timeScale;
			foreach (GameObject Live in Scene.ToArray()) {
				foreach (MonoBehaviour Script in Live.Components.OfType<MonoBehaviour>().ToArray()) {
					if (!Live.activeSelf) break;
					if (!Script.Started) { Script.Started = true; Script.Send("Start"); }
					Script.Send("Update");
				}
			}
			foreach (var Call in Invokes.Where(Call => Call.Due <= Clock).ToList()) {
				if (Invokes.Remove(Call)) Call.Target.Send(Call.Method);
			}
		}
	}
	
	public class Object {
		
		public static T FindObjectOfType<T> () {
			return Engine.Scene.Where(Live => Live.activeSelf).SelectMany(Live => Live.Components).OfType<T>().FirstOrDefault();
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject { get; internal set; }
	}
	
	public class MonoBehaviour : Component {
		
		internal bool Awoken, Started;
		
		public void Invoke (string methodName, float time) {
			Engine.Invokes.Add((Engine.Clock + time, this, methodName));
		}
		
		internal void Send (string message, params object[] args) {
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}
		
		internal void Enable () {
			if (!Awoken) { Awoken = true; Send("Awake"); }
			Send("OnEnable");
		}
	}
	
	public class GameObject : Object {
		
		internal List<Component> Components = new List<Component>();
		
		public bool activeSelf { get; private set; } = true;
		
		public GameObject () { Engine.Scene.Add(this); }
		
		public T AddComponent<T> () where T : Component, new() {
			T Added = new T { gameObject = this };
			Components.Add(Added);
			if (activeSelf) (Added as MonoBehaviour)?.Enable();
			return Added;
		}
		
		public T GetComponent<T> () { return Components.OfType<T>().FirstOrDefault(); }
		
		public void SetActive (bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (MonoBehaviour Script in Components.OfType<MonoBehaviour>()) {
				if (value) Script.Enable(); else Script.Send("OnDisable");
			}
		}
	}
	
	public static class PlayerPrefs {
		
		/// <summary>
		/// Values live only in this process's memory, unlike Unity, which saves PlayerPrefs to disk
		/// so they outlast a run.
		/// </summary>
		static Dictionary<string, int> Ints = new Dictionary<string, int>();
		
		public static int GetInt (string key, int defaultValue = 0) { return Ints.TryGetValue(key, out int value) ? value : defaultValue; }
		
		public static void SetInt (string key, int value) { Ints[key] = value; }
		
		public static void DeleteAll () { Ints.Clear(); }
	}
	
	public static class Time {
		
		public static float timeScale = 1f;
	}
	
	public static class Application {
		
		public static string loadedLevelName = "";
		
		/// <summary>
		/// Any name is accepted and only recorded, and the current objects are dropped with nothing
		/// loaded in their place, unlike Unity, which loads the named scene's objects.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Engine.Scene.Clear();
			Engine.Invokes.Clear();
		}
	}
	
	public class AudioSource : Component {
		
		public float volume = 1f;
	}
	
	public struct Vector2 {
		
		public float x, y;
		
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}
}

namespace UnityEngine.UI {

	public class ScrollRect : Component {
		
		public Vector2 velocity;
	}
}
