// Stand-in for the Unity player: a console program that loads a scene of the game (MainScene by
// default) and plays it from commands on standard input, one a line, in world units, printing the
// log lines (scene, sound, particles, url, banner, log) as they happen.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

try {
	SceneManager.LoadScene (args.Length > 0 ? args [0] : "MainScene");
	Player.Frame ();
} catch (Exception e) {
	Console.WriteLine ("error: " + e.Message);
	return 1;
}
string line;
while ((line = Console.ReadLine ()) != null) {
	string [] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try {
		Run (line, words);
	} catch (Exception e) {
		Console.WriteLine ("error: " + e.Message);
	}
}
return 0;

static void Run (string line, string [] words) {
	string rest = string.Join (" ", words, 1, words.Length - 1);
	float [] n;
	switch (words [0]) {
	case "down":
		if (Numbers (line, words, 1, 2, out n))
			Player.Down (n [0], n [1]);
		break;
	case "move":
		if (Numbers (line, words, 1, 2, out n))
			Player.Move (n [0], n [1]);
		break;
	case "up":
		Player.Up ();
		break;
	case "tap":
		if (Numbers (line, words, 1, 2, out n))
			Player.Tap (n [0], n [1]);
		break;
	case "key":
		if (Enum.TryParse (rest, out KeyCode key) && Enum.IsDefined (key))
			Player.Key (key);
		else
			Console.WriteLine ("unknown key: " + rest);
		break;
	case "wait":
		if (Numbers (line, words, 1, 1, out n))
			Player.Wait (n [0]);
		break;
	case "place":
		if (words.Length > 3 && Numbers (line, words, words.Length - 2, 2, out n))
			GameObject.Find (string.Join (" ", words, 1, words.Length - 3)).transform.position = new Vector3 (n [0], n [1], 0);
		else if (words.Length <= 3)
			Console.WriteLine ("missing numbers: " + line);
		break;
	case "show":
		Show (GameObject.Find (rest));
		break;
	default:
		Console.WriteLine ("unknown command: " + line);
		break;
	}
}

// The numbers at words[from..from+count), or one line saying that they are missing.
static bool Numbers (string line, string [] words, int from, int count, out float [] numbers) {
	numbers = new float [count];
	for (int i = 0; i < count; i++)
		if (from + i >= words.Length || !float.TryParse (words [from + i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers [i])) {
			Console.WriteLine ("missing numbers: " + line);
			return false;
		}
	return true;
}

static void Show (GameObject go) {
	Transform t = go.transform;
	SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
	Console.WriteLine (FormattableString.Invariant ($"{go.name} at ({t.position.x:0.00}, {t.position.y:0.00}) scale ({t.lossyScale.x:0.00}, {t.lossyScale.y:0.00}) angle {t.rotation.eulerAngles.z:0.00} sprite {(sprite.enabled ? "shown" : "hidden")} alpha {sprite.color.a:0.00} animator {(go.GetComponent<Animator> ().enabled ? "on" : "off")}"));
}
