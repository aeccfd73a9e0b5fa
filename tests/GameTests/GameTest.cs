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

	/// <summary>
	/// The log starts empty for every test, so positions such as Lines[2] count from this test's
	/// first line.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. The statics
	/// outlive scene loads and earlier tests, so they are set back to zero here.
	/// </summary>
	protected GameTest () {
		Player.Reset ();
		Player.Output = log;
		Scene8.countProcess = 0;
		Scene8.boxSelection = 0;
		SelectionScene.chocolateSelection = 0;
		LoadingScene.SceneNumber = 0;
	}

	/// <summary>
	/// The whole log is split again on every read, so a list taken earlier does not grow. Empty
	/// lines are dropped and a trailing '\r' is cut.
	/// </summary>
	protected string [] Lines => log.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();

	/// <summary>
	/// The current scene is the last "scene " line. Substring(6) skips that prefix. Last throws if
	/// no scene has been loaded yet.
	/// </summary>
	protected string Scene => Lines.Last (l => l.StartsWith ("scene ")).Substring (6);

	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Player.Frame ();
	}

	/// <summary>
	/// This finds the script only when its object is named after the script's type.
	/// </summary>
	protected static T Script<T> () where T : Component, new () => GameObject.Find (typeof (T).Name).GetComponent<T> ();

	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;

	// The layout that the scene file would give.
	protected static void Place (string name, float x, float y) {
		// z is always 0, so Assert.Equal on whole vectors compares x and y only.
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
		// The parent is set first, so the zero local position puts the child exactly on the
		// parent's origin. In the other order the zero would be relative to the old parent.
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

	// Scene6's and Scene7's three machine buttons apart, not yet on.
	protected static void LayOutMachines () {
		for (int i = 1; i <= 3; i++) {
			Still ("btnOff" + i);
			// Gives x = -3, 0 and 3 at y 3.
			Place ("btnOff" + i, i * 3 - 6, 3);
		}
	}

	// Scene8's buttons in a row at the top, each grid's three items side by side, the grids hidden.
	protected static void LayOutPacking () {
		string [] buttons = { "btnBox", "btnBoxCover", "btnDecorationTie", "btnSticker", "btnNext" };
		Hide (buttons);
		for (int i = 0; i < buttons.Length; i++)
			Place (buttons [i], i * 3 - 6, 4);
		string [] grids = { "box-grid", "boxCover-grid", "tie-grid", "sticker-grid" };
		string [] items = { "listOfGridBoxes", "listOfGridBoxCovers", "listOfGridTies", "listOfGridStickers" };
		for (int g = 0; g < grids.Length; g++) {
			// The grids are stacked at y 2, 1, 0 and -1.
			Place (grids [g], 0, 2 - g);
			for (int i = 1; i <= 3; i++) {
				Attach (items [g] + " " + i, grids [g]);
				// Gives local x = -1.5, 0 and 1.5.
				GameObject.Find (items [g] + " " + i).transform.localPosition = new Vector3 (i * 1.5f - 3, 0, 0);
			}
			// With zero scale the grid and its items all collapse onto its origin until the button
			// opens it.
			GameObject.Find (grids [g]).transform.localScale = new Vector3 (0, 0, 0);
		}
		Place ("indication-hand2", -4, -3);
	}

	// Opens a grid with its button and picks its items, half a second apart: the last one counts.
	protected static void Choose (string button, params string [] items) {
		Tap (button);
		foreach (string item in items) {
			Player.Wait (0.5f);
			Tap (item);
		}
		// Leaves 1.5 s after the last pick; RuleTests waits less on purpose.
		Player.Wait (1.5f);
	}
}
