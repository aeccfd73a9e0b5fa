// Stand-in for the Unity engine (UnityEngine): input, application, scene loading and the player loop.
// The player loop is the stand-in's own: frames of a fixed 1/60 s, driven by the console player or a test.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public enum KeyCode { Escape = 27 }

	public static class Input {

		internal static bool down, up;
		internal static KeyCode? key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) => button == 0 && down;

		public static bool GetMouseButtonUp (int button) => button == 0 && up;

		public static bool GetKey (KeyCode k) => key == k;
	}

	public static class Application {

		public static void OpenURL (string url) {
			Player.Log ("url " + url);
		}

		public static void LoadLevel (string name) {
			SceneManager.LoadScene (name);
		}
	}

	public static class Debug {

		public static void Log (object message) {
			Player.Log ("log " + message);
		}
	}

	public static class Time {

		public static float deltaTime => Player.frameTime;
	}

	public static class Player {

		public const float frameTime = 1f / 60;

		// Where the log lines go: one line for each thing that a player would see or hear.
		public static TextWriter Output = Console.Out;

		internal static string pendingScene;
		static int frame;
		static readonly List<(MonoBehaviour behaviour, string method, int due)> invokes = new List<(MonoBehaviour, string, int)> ();

		public static void Log (string line) {
			Output.WriteLine (line);
		}

		// One frame: scene load, Start once for new behaviours, Update for the enabled ones, then due Invokes.
		public static void Frame () {
			frame++;
			if (pendingScene != null)
				Load ();
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started) {
					b.started = true;
					b.Call ("Start", false);
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && b != null)
					b.Call ("Update", false);
			var due = invokes.Where (i => i.due <= frame).OrderBy (i => i.due).ToList ();
			invokes.RemoveAll (i => i.due <= frame);
			foreach (var i in due)
				if (i.behaviour != null)
					i.behaviour.Call (i.method, true);
		}

		public static void Wait (float seconds) {
			for (int i = Frames (seconds); i > 0; i--)
				Frame ();
		}

		// Touches are given in world units, as the camera shows them.
		public static void Down (float x, float y) {
			Input.down = true;
			try {
				Move (x, y);
			} finally {
				Input.down = false;
			}
		}

		public static void Move (float x, float y) {
			Input.mousePosition = Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0));
			Frame ();
		}

		public static void Up () {
			Input.up = true;
			try {
				Frame ();
			} finally {
				Input.up = false;
			}
		}

		public static void Tap (float x, float y) {
			Down (x, y);
			Up ();
		}

		public static void Key (KeyCode key) {
			Input.key = key;
			try {
				Frame ();
			} finally {
				Input.key = null;
			}
		}

		// A fresh game: no objects, no pending Invokes or scene, no input.
		public static void Reset () {
			foreach (GameObject go in GameObject.all.ToList ())
				go.Remove ();
			invokes.Clear ();
			pendingScene = null;
			frame = 0;
			Input.down = Input.up = false;
			Input.key = null;
		}

		internal static void Schedule (MonoBehaviour behaviour, string method, float time) {
			invokes.Add ((behaviour, method, frame + Frames (time)));
		}

		internal static Type SceneType (string name) {
			Type type = Type.GetType (name + ", Assembly-CSharp");
			return type != null && type.IsSubclassOf (typeof (MonoBehaviour)) ? type : null;
		}

		static int Frames (float seconds) => (int)Math.Round (seconds / frameTime);

		static List<MonoBehaviour> Behaviours () {
			return GameObject.all.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		// The scene file is not here: the scene is its script, on an object of the scene's name, with
		// its unset public GameObject fields and empty GameObject lists filled with placeholders.
		static void Load () {
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in GameObject.all.Where (go => !go.kept && go.transform.parent == null).ToList ())
				go.Remove ();
			Log ("scene " + name);
			Component script = new GameObject (name).AddComponent (SceneType (name));
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (field.FieldType == typeof (GameObject) && (GameObject)field.GetValue (script) == null)
					field.SetValue (script, GameObject.Find (field.Name));
				if (field.GetValue (script) is List<GameObject> list && list.Count == 0)
					for (int i = 1; i <= 3; i++)
						list.Add (GameObject.Find (field.Name + " " + i));
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single }

	public static class SceneManager {

		// Takes effect at the end of the frame; the last request of a frame wins.
		public static void LoadScene (string sceneName, LoadSceneMode mode = LoadSceneMode.Single) {
			if (Player.SceneType (sceneName) == null)
				throw new ArgumentException ("Scene '" + sceneName + "' cannot be loaded: the game has no scene script of that name");
			Player.pendingScene = sceneName;
		}
	}
}
