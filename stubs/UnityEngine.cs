// Stand-in for the Unity engine (UnityEngine), not the engine: only the members that the game calls,
// with Unity's lifecycle (Awake, OnEnable, Start, Update, Invoke, OnDisable), prefabs read from Resources/ as text,
// and, marked below, the host's own part: the frames that Unity's player would run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A prefab's copy: one component per line, each named field pointing to the components whose lines name it.
		public static Object Instantiate (Object original)
		{
			// Only a prefab from Resources.Load can be copied here, and the copy keeps the
			// prefab's name; Unity copies any object and adds "(Clone)" to the name.
			string[][] lines = ((GameObject)original).prefabLines;
			GameObject copy = new GameObject (original.name, false);
			foreach (string[] line in lines) {
				Component component = (Component)Activator.CreateInstance (Type.GetType (line [0]) ?? Type.GetType ("UnityEngine." + line [0]));
				component.gameObject = copy;
				copy.components.Add (component);
			}
			foreach (Component component in copy.components) {
				foreach (FieldInfo field in component.GetType ().GetFields ()) {
					List<Component> named = new List<Component> ();
					for (int i = 0; i < lines.Length; i++) {
						if (Array.IndexOf (lines [i], field.Name, 1) > 0)
							named.Add (copy.components [i]);
					}
					if (field.FieldType.IsArray) {
						Array array = Array.CreateInstance (field.FieldType.GetElementType (), named.Count);
						Array.Copy (named.ToArray (), array, named.Count);
						field.SetValue (component, array);
					} else if (named.Count > 0) {
						field.SetValue (component, named [0]);
					}
				}
			}
			copy.goLive ();
			return copy;
		}

		public static void Destroy (Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			// Removal happens at once and only OnDisable is sent, unlike Unity, which destroys
			// after the current frame's updates and also sends OnDestroy.
			if (!Engine.scene.Remove (gameObject))
				return;
			foreach (Component component in gameObject.components) {
				if (component is Behaviour behaviour && behaviour.enabled)
					component.send ("OnDisable");
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal string[][] prefabLines;
		/// <summary>
		/// The transform is not in the component list, so GetComponent&lt;Transform&gt;() gives
		/// null here; in Unity it returns the transform.
		/// </summary>
		public Transform transform = new Transform ();

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool live)
		{
			this.name = name;
			transform.gameObject = this;
			if (live)
				goLive ();
		}

		public GameObject gameObject { get { return this; } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (Engine.scene.Contains (this))
				Engine.wake (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)components.Find (component => component is T);
		}

		internal void goLive ()
		{
			Engine.scene.Add (this);
			foreach (Component component in components.ToArray ())
				Engine.wake (component);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal void send (string message)
		{
			Engine.method (GetType (), message)?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: turning it off sends no OnDisable, unlike Unity's enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			MethodInfo method = Engine.method (GetType (), methodName);
			if (method == null)
				Debug.LogError ("Trying to Invoke method: " + GetType ().Name + "." + methodName + " couldn't be called.");
			else
				Engine.invokes.Add ((this, method, Time.time + time));
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }
		/// <summary>
		/// With no parent hierarchy, this is the same as localPosition; in Unity, position is the
		/// world position.
		/// </summary>
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	// No audio device: Play only notes that it played.
	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Stays true once set, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public static class Resources
	{
		// path.xml gives a TextAsset, path.prefab a prefab (a GameObject that is not live), anything else null.
		public static Object Load (string path)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (File.Exists (file + ".xml"))
				return new TextAsset { text = File.ReadAllText (file + ".xml") };
			if (!File.Exists (file + ".prefab"))
				return null;
			GameObject prefab = new GameObject (Path.GetFileName (path), false);
			prefab.prefabLines = Array.ConvertAll (File.ReadAllLines (file + ".prefab"), line => line.Split (' '));
			return prefab;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine ("Error: " + message);
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Random
	{
		private static System.Random generator = new System.Random ();

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	// The host's part, this stand-in's own: Unity's player loop in fixed frames of 1/60 s.
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject> ();
		internal static List<(MonoBehaviour target, MethodInfo method, float time)> invokes = new List<(MonoBehaviour, MethodInfo, float)> ();
		private static List<Component> starting = new List<Component> ();
		private static int frames;

		public static void runFrames (float seconds)
		{
			for (int end = frames + (int)Math.Round (seconds * 60); frames < end;) {
				Time.deltaTime = 1 / 60f;
				Time.time = ++frames / 60f;
				Component[] starts = starting.ToArray ();
				starting.Clear ();
				foreach (Component component in starts) {
					if (scene.Contains (component.gameObject))
						component.send ("Start");
				}
				foreach (GameObject gameObject in scene.ToArray ()) {
					foreach (Component component in gameObject.components.ToArray ()) {
						if (component is Behaviour behaviour && behaviour.enabled && !starting.Contains (component) && scene.Contains (gameObject))
							component.send ("Update");
					}
				}
				foreach (var call in invokes.ToArray ()) {
					if (call.time <= Time.time && invokes.Remove (call) && scene.Contains (call.target.gameObject))
						call.method.Invoke (call.target, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}

		public static void clearScene ()
		{
			foreach (GameObject gameObject in scene.ToArray ())
				Object.Destroy (gameObject);
			starting.Clear ();
			invokes.Clear ();
		}

		internal static void wake (Component component)
		{
			component.send ("Awake");
			if (component is Behaviour behaviour && behaviour.enabled)
				component.send ("OnEnable");
			if (component is MonoBehaviour)
				starting.Add (component);
		}

		internal static MethodInfo method (Type type, string name)
		{
			return type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		}
	}
}
