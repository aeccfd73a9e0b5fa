/*
 * Lets the player pick ice cream or cupcake: a tap on either button's sprite plays the click
 * sound, stores the choice in chocolateSelection and loads the matching scene 1.5 seconds later,
 * while Escape goes back to MainScene and drops bgSound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectionScene : MonoBehaviour {

	public GameObject btnIceCream;
	public GameObject btnCupCake;

	// 1: ice cream, 2: cupcake
	public static int chocolateSelection;

	void Start () {

		Camera.main.aspect = 1.5f;
	}

	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("MainScene");
			Destroy (GameObject.Find ("bgSound"));
		}

		if (Input.GetMouseButtonDown (0)) {
			onTouchBegan ();
		}
	}

	bool onTouchBegan () {
		Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// The point comes back at the camera's depth; setting z to 0 makes the containment test
		// turn on x and y for sprites lying at z 0.
		p.z = 0;

		if (btnIceCream.GetComponent<SpriteRenderer> ().bounds.Contains (p)) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			chocolateSelection = 1;
			Invoke ("goToNextScene", 1.5f);
		}

		if (btnCupCake.GetComponent<SpriteRenderer> ().bounds.Contains (p)) {
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			chocolateSelection = 2;
			Invoke ("goToNextScene", 1.5f);
		}

		return true;
	}

	void goToNextScene () {
		// Ice cream (1) goes to Scene7; any other value, the default 0 included, goes to Scene6.
		if (chocolateSelection == 1) {
			SceneManager.LoadScene ("Scene7");
		} else {
			SceneManager.LoadScene ("Scene6");
		}
	}
}
