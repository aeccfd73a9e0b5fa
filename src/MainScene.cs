/*
 * Runs a title screen. On start it fixes the camera aspect, keeps bgSound across scene loads,
 * slides the car to x -1.43 over 3 seconds while Update spins its tyres, and rocks the hand in a
 * loop. Update turns mouse presses into touch callbacks, and only onTouchBegan acts, hit-testing
 * the press against three sprite bounds. Play schedules a scene change, and the other two buttons
 * open a store page and schedule stopParticles.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class MainScene : MonoBehaviour {
	
	
	
	
	bool isMouseDown;
	
	
	public GameObject playButton;

	public GameObject btnRateUs;
	public GameObject btnMoreFun;


	public bool isTyreRotate = true;

	void Start ()
	{

		// Ties the view's width to 1.5 times its height, whatever the screen's shape.
		Camera.main.aspect =1.5f;
		
		// Without this, bgSound would be destroyed when goToNextScene loads another scene.
		DontDestroyOnLoad (GameObject.Find ("bgSound"));
	

		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.bottomright);

		GameObject.Find ("car").transform.DOMoveX (-1.43f, 3f).OnComplete (() => {

			// Ends the tyre spin in Update when the slide finishes.
			isTyreRotate = false;

		});


		// SetLoops(-1) repeats forever, restarting from the start rotation each second.
		GameObject.Find ("hand").transform.DORotate(new Vector3(0f,0f,4.49f), 1f).SetLoops(-1);
	
	
	}

	
	
	
	void Update () {


		if(isTyreRotate)
		{
			// Takes 3 degrees off z every frame, so speed follows frame rate: at 60 fps, 180
			// degrees a second.
			GameObject.Find ("front-tyre").transform.rotation = Quaternion.Euler (
						      GameObject.Find ("front-tyre").transform.rotation.eulerAngles.x,
						      GameObject.Find ("front-tyre").transform.rotation.eulerAngles.y,
						      GameObject.Find ("front-tyre").transform.rotation.eulerAngles.z - 3f);

			GameObject.Find ("back-tyre").transform.rotation = Quaternion.Euler (
						      GameObject.Find ("back-tyre").transform.rotation.eulerAngles.x,
						      GameObject.Find ("back-tyre").transform.rotation.eulerAngles.y,
						      GameObject.Find ("back-tyre").transform.rotation.eulerAngles.z - 3f);

		}


				
		// isMouseDown stays true from the press frame through the release frame, so onTouchMoved
		// also runs on both.
		if(Input.GetMouseButtonDown(0)) {
			isMouseDown = true;
			onTouchBegan();
		}
		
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
		// Puts the point in the sprites' plane so Bounds.Contains can match it.
		currentPosition.z = 0;



		if(playButton.GetComponent<SpriteRenderer>().bounds.Contains(currentPosition)){
			
			GameObject.Find ("clickSound").GetComponent<AudioSource>().Play ();
			
			GameObject.Find ("Liberate_02 Butterfly").transform.position = currentPosition;
			
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play ();
			
			// The 1.5 second delay lets the sound and particles play before the scene changes.
			Invoke ("goToNextScene", 1.5f);
		}

	
		if(btnRateUs.GetComponent<SpriteRenderer>().bounds.Contains(currentPosition)){
			
			GameObject.Find ("clickSound").GetComponent<AudioSource>().Play ();
			
			GameObject.Find ("Liberate_02 Butterfly").transform.position = currentPosition;
			
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play ();

			Invoke ("stopParticles", 0.5f);

			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sampleapp");
		}



		if(btnMoreFun.GetComponent<SpriteRenderer>().bounds.Contains(currentPosition)){
			
			GameObject.Find ("clickSound").GetComponent<AudioSource>().Play ();
			
			GameObject.Find ("Liberate_02 Butterfly").transform.position = currentPosition;
			
			GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play ();

			Invoke ("stopParticles", 0.5f);

			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleStudio");
		}




		
		return true;
	}
	
	
	
	void goToNextScene()
	{


		// This static value is set before the load so it is in place when LoadingScene starts.
		LoadingScene.SceneNumber = 1;

		SceneManager.LoadScene ("LoadingScene");
	

	}


		void stopParticles()
		{
	
				GameObject.Find ("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Stop ();
		}

	
	/// <summary>
	/// Works out the point but does nothing with it, as does onTouchEnded.
	/// </summary>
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
