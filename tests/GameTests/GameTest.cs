using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static world: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts a fresh game, loads a scene and plays it with touches, keys and waits.
public abstract class GameTest {

	readonly StringWriter log = new StringWriter ();

	protected GameTest () {
		Player.Reset ();
		Player.Output = log;
		Scene8.countProcess = 0;
		Scene8.boxSelection = 0;
		SelectionScene.chocolateSelection = 0;
		LoadingScene.SceneNumber = 0;
	}

	protected string [] Lines => log.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();

	protected string Scene => Lines.Last (l => l.StartsWith ("scene ")).Substring (6);

	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Player.Frame ();
	}

	protected static T Script<T> () where T : Component, new () => GameObject.Find (typeof (T).Name).GetComponent<T> ();

	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;

	// The layout that the scene file would give.
	protected static void Place (string name, float x, float y) {
		GameObject.Find (name).transform.position = new Vector3 (x, y, 0);
	}

	protected static void Hide (params string [] names) {
		foreach (string name in names)
			GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = false;
	}

	protected static void Still (params string [] names) {
		foreach (string name in names)
			GameObject.Find (name).GetComponent<Animator> ().enabled = false;
	}

	protected static void Attach (string child, string parent) {
		GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
		GameObject.Find (child).transform.localPosition = new Vector3 (0, 0, 0);
	}

	protected static void Tap (Vector3 p) => Player.Tap (p.x, p.y);

	protected static void Tap (string name) => Tap (At (name));

	protected static void Drag (Vector3 from, Vector3 to) {
		Player.Down (from.x, from.y);
		Player.Move (to.x, to.y);
		Player.Up ();
	}

	protected static void Drag (string name, Vector3 to) => Drag (At (name), to);
}
