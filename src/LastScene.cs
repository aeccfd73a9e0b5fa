/*
 * Plays an animated closing scene and returns to MainScene when the home button is pressed. Start
 * begins looping limb tweens and the helicopter sound, moves the helicopter over 15 seconds, and
 * schedules the gift reveals and shouting sounds with Invoke at fixed delays. When the helicopter
 * move completes, its sound stops, the home button sprite is shown and the limb tweens are paused.
 * Update spins the wings every frame and polls the Escape key and mouse clicks. A click on the
 * visible home button resets two Scene8 counters and loads MainScene 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;


public class LastScene : MonoBehaviour {

		bool isMouseDown;

		public GameObject btnHome;




	void Start () {
		Camera.main.aspect = 1.5f;
	
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.bottomleft);

		GameObject.Find ("helicopterSound").GetComponent<AudioSource>().Play ();

		// SetLoops(-1) repeats these rotations without end until the helicopter's OnComplete
		// callback pauses them.
		GameObject.Find ("hand1").transform.DORotate(new Vector3(0f,0f,17f), 0.3f).SetLoops(-1);
		GameObject.Find ("right-arm").transform.DORotate(new Vector3(0f,0f,-25f), 0.5f).SetLoops(-1);
		GameObject.Find ("left-arm").transform.DORotate(new Vector3(0f,0f,40f), 0.5f).SetLoops(-1);

		// The home button only becomes visible, and so clickable, once this 15 second move
		// finishes.
		GameObject.Find ("helicopter").transform.DOMove (new Vector3 (-6.39f, 2.67f, 0f), 15f).OnComplete (() => {

			GameObject.Find ("helicopterSound").GetComponent<AudioSource>().Stop ();
		
			btnHome.GetComponent<SpriteRenderer>().enabled = true;

			GameObject.Find ("hand1").transform.DOPause ();
			GameObject.Find ("right-arm").transform.DOPause ();
			GameObject.Find ("left-arm").transform.DOPause ();


		});

		GameObject.Find ("arm1").transform.DORotate(new Vector3(0f,0f,23.6f), 0.5f).SetDelay(2.5f);
		GameObject.Find ("arm2").transform.DORotate(new Vector3(0f,0f,-27.78f), 0.5f).SetDelay(2.5f);


		// These delays give the order: shouting at 1s, gift2 at 2s, gift3 at 3.5s, gift4 at 5s,
		// then gift1 with a second shout at 7s. Each string must match a method name exactly.
		Invoke ("showSound", 1f);


		Invoke ("showGiftTwo", 2f);

		Invoke ("showGiftThree", 3.5f);

		Invoke ("showGiftFour", 5f);

		Invoke ("showGiftOne", 7f);



	}


	void showSound () {
	
		GameObject.Find ("children-shouting").GetComponent<AudioSource>().Play ();
	}




	void showGiftTwo () {

		GameObject.Find ("gift2").transform.DOScale (1f, 0.3f);
		GameObject.Find ("gift2").transform.DOMoveY (-1.2f, 1f);
	
	}


	void showGiftThree () {
		
		GameObject.Find ("gift3").transform.DOScale (1f, 0.3f);
		GameObject.Find ("gift3").transform.DOMoveY (-1.2f, 1f);

	}


	void showGiftFour () {
		
		GameObject.Find ("gift4").transform.DOScale (1f, 0.3f);
		GameObject.Find ("gift4").transform.DOMoveY (-0.61f, 1f);
	}


	void showGiftOne () {
		
		GameObject.Find ("gift1").transform.DOScale (1f, 0.3f);
		GameObject.Find ("gift1").transform.DOMoveY (-2.63f, 1f);

		GameObject.Find ("children-shouting2").GetComponent<AudioSource>().Play ();
	}


	void Update () {



		// The wings turn a fixed 10 degrees each frame, so the speed follows the frame rate: at 60
		// fps that is 600 degrees per second.
		GameObject.Find ("wings").transform.rotation = Quaternion.Euler (
							      GameObject.Find ("wings").transform.rotation.eulerAngles.x,
							      GameObject.Find ("wings").transform.rotation.eulerAngles.y,
							      GameObject.Find ("wings").transform.rotation.eulerAngles.z - 10f);






		if(Input.GetKey(KeyCode.Escape)) {
			// Escape returns to MainScene at once, without waiting for the helicopter and without
			// setting LoadingScene.SceneNumber.
			Scene8.countProcess = 0;
			Scene8.boxSelection = 0;
			Application.LoadLevel("MainScene");
			Destroy(GameObject.Find("bgSound"));
		
		}


		
		if(Input.GetMouseButtonDown(0)) {
			isMouseDown = true;
			onTouchBegan();
		}
		
		// isMouseDown stays true from the press frame to the release frame, so onTouchMoved runs
		// on every frame of a drag.
		if(isMouseDown) {
			onTouchMoved();
		}
		
		if(Input.GetMouseButtonUp(0)) {
			isMouseDown = false;
			onTouchEnded();
		}

	}
	
	
	bool onTouchBegan()
	{
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		currentPosition.z = 0;


		// The sprite's bounds exist even while it is hidden, so the enabled test is what blocks
		// clicks before the helicopter arrives.
		if(btnHome.GetComponent<SpriteRenderer>().bounds.Contains(currentPosition) && btnHome.GetComponent<SpriteRenderer>().enabled==true){
			
			GameObject.Find ("clickSound").GetComponent<AudioSource>().Play ();
			
			btnHome.GetComponent<Animator>().enabled = false;
			
			Scene8.countProcess = 0;
			Scene8.boxSelection = 0;
			
			Invoke ("goToNextScene", 1.5f);
		}



	
		return true;
	}
	
	
	void goToNextScene()
	{
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene ("MainScene");
		// Destroy removes the object at the end of the current frame.
		Destroy (GameObject.Find ("bgSound"));
	}
	
	void onTouchMoved()
	{
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		currentPosition.z = 0;
	}
	
	void onTouchEnded()
	{
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		currentPosition.z = 0;
	}


}
