/*
 * Waits on one next button: a tap on its shown, animating sprite plays the click sound and loads
 * Scene4 after 1.5 seconds, while Escape goes back to MainScene and drops the bgSound object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene3 : MonoBehaviour {

	public GameObject btnNext;

	void Start () {

		Camera.main.aspect = 1.5f;
	}

	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("MainScene");
			Destroy(GameObject.Find("bgSound"));
		}

		if(Input.GetMouseButtonDown(0)){
			onTouchBegan();
		}
	}

	private bool onTouchBegan(){
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;
		if(btnNext.GetComponent<SpriteRenderer>().bounds.Contains(p) && btnNext.GetComponent<SpriteRenderer>().enabled && btnNext.GetComponent<Animator>().enabled){
			// Turning the animator off makes the check above fail for later taps, so only one load
			// gets scheduled.
			btnNext.GetComponent<Animator>().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			Invoke("goToNextScene",1.5f);
		}
		return true;
	}

	void goToNextScene(){
		SceneManager.LoadScene("Scene4");
	}
}
