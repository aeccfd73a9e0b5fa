/*
 * Plays a scripted scene in which a car drives in, a tray rides in on the belt, the player drags
 * the tray into the car, taps a switch, then taps a Go button to send the car off and load Scene5.
 * Start chains tweens that unlock each step, and Update turns mouse input into onTouchBegan,
 * onTouchMoved and onTouchEnded calls. The bool fields gate those handlers so each step runs in
 * order and only once. They are set by the press and drag handlers and by the tween callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene4 : MonoBehaviour {

	/// <summary>
	/// True from a button press until its release, so onTouchMoved runs on every frame in between,
	/// including the frame of the press.
	/// </summary>
	private bool isMouseDown;

	public GameObject tray;
	public GameObject btnOn;
	public GameObject btnGo;

	/// <summary>
	/// Starts true because Start drives the car in straight away; tween callbacks clear it when the
	/// car stops.
	/// </summary>
	public bool isTyreRotate = true;
	/// <summary>
	/// Where the tray sat when the drag began, so a drop outside the target can put it back.
	/// </summary>
	private Vector3 savedPosition;

	/// <summary>
	/// Both tray flags start true so the tray ignores touches until its slide-in tween sets them
	/// false.
	/// </summary>
	public bool traySelected = true;
	public bool trayUsed = true;

	public bool isBtnOn;
	public bool isBtnGoEnabled;

	// Use this for initialization
	void Start () {

		// Forces a 3:2 aspect ratio for world-space layout.
		Camera.main.aspect = 1.5f;

		GameObject.Find("carSound").GetComponent<AudioSource>().Play();
		// The car reaches x = 0.99 after 3 s, and only then does the belt start and the tray slide
		// in.
		GameObject.Find("car").transform.DOMoveX(0.99f, 3f).OnComplete(()=>{
			GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
			isTyreRotate = false;
			GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
			GameObject.Find("line").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line2").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line3").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line4").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line5").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line6").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line7").GetComponent<cloudMove>().enabled = true;
			GameObject.Find("line8").GetComponent<cloudMove>().enabled = true;
			// SetLoops(-1) repeats the pulse forever.
			GameObject.Find("indication-hand").transform.DOScale(0.5f, 0.5f).SetLoops(-1);
			tray.transform.DOMoveX(-2.83f, 2f).OnComplete(()=>{
				GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
				traySelected = false;
				trayUsed = false;
			});
			// Stops the belt after 1.9 s, just before the 2 s tray slide ends.
			Invoke("stopBelt", 1.9f);
		});
	}
		

	void stopBelt(){
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("line").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line2").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line3").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line4").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line5").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line6").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line7").GetComponent<cloudMove>().enabled = false;
		GameObject.Find("line8").GetComponent<cloudMove>().enabled = false;
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("MainScene");
			Destroy(GameObject.Find("bgSound"));
		}

		// Turns each tyre 3 degrees per frame about z, so the spin speed follows the frame rate.
		if (isTyreRotate) { //animation for rotating tyres
			GameObject.Find ("front-tyre").transform.rotation = Quaternion.Euler(GameObject.Find ("front-tyre").transform.rotation.eulerAngles.x,GameObject.Find ("front-tyre").transform.rotation.eulerAngles.y,GameObject.Find ("front-tyre").transform.rotation.eulerAngles.z - 3);
			GameObject.Find ("back-tyre").transform.rotation = Quaternion.Euler(GameObject.Find ("back-tyre").transform.rotation.eulerAngles.x,GameObject.Find ("back-tyre").transform.rotation.eulerAngles.y,GameObject.Find ("back-tyre").transform.rotation.eulerAngles.z - 3);
		}

		if(Input.GetMouseButtonDown(0)){
			isMouseDown = true;
			onTouchBegan();
		}

		if(isMouseDown){
			onTouchMoved();
		}	

		if(Input.GetMouseButtonUp(0)){
			isMouseDown = false;
			onTouchEnded();
		}
	}
    

	private bool onTouchBegan(){
		// Bounds.Contains tests in 3D, so depth is set to 0 and the hit tests use only x and y for
		// sprites whose bounds span z = 0.
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;

		//tray indication and sound code
		if (tray.GetComponent<SpriteRenderer>().bounds.Contains(p) && !trayUsed) {
			traySelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			// Saved before the drag so onTouchEnded can restore it.
			savedPosition = tray.transform.position;

			GameObject.Find ("BusDoorOpenSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("indication-hand2").GetComponent<SpriteRenderer>().enabled = true;

			GameObject.Find ("car-door").transform.DORotate(new Vector3(0,0,-60), 0.5f);
		}

		//switch button indication and sound code
		if (GameObject.Find ("indication-hand").GetComponent<SpriteRenderer>().bounds.Contains(p)&& trayUsed && btnOn.GetComponent<Animator>().enabled && !isBtnOn) {
			isBtnOn = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnOn.GetComponent<Animator>().enabled = false;
			GameObject.Find ("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("freezer not working").GetComponent<AudioSource> ().Play ();
			// WORKING grows after a 1 s delay, then the Go button appears, which makes the next
			// check reachable.
			GameObject.Find ("WORKING").transform.DOScale (1f, 0.5f).SetDelay(1f).OnComplete(()=>{
				GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
				btnGo.GetComponent<SpriteRenderer>().enabled = true;
			});
		}

		//Go button indication and sound code
		if(btnGo.GetComponent<SpriteRenderer>().bounds.Contains(p) && btnGo.GetComponent<SpriteRenderer>().enabled && isBtnOn && !isBtnGoEnabled){
			isBtnGoEnabled = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnGo.GetComponent<Animator>().enabled = false;
			GameObject.Find ("WORKING").transform.DOScale (0f, 0.5f).SetDelay(1f).OnComplete(()=>{
			isTyreRotate = true;
			GameObject.Find("carSound").GetComponent<AudioSource>().Play();
				// The car leaves to x = 8.8 over 3 s, and the next scene loads 1.5 s after it
				// stops.
				GameObject.Find("car").transform.DOMoveX(8.8f, 3f).OnComplete(()=>{
					isTyreRotate = false;
					GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
					Invoke("goToNextScene", 1.5f);
					});
			});


		}

		// Always returns true, and Update ignores the result.
		return true;
	}

	void goToNextScene(){
		SceneManager.LoadScene("Scene5");

	}


	private void onTouchMoved(){
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;

		// While dragging, the tray follows the pointer each frame. It locks in once its bounds
		// cover the indication-hand2 marker.
		if(traySelected && !trayUsed){
			tray.transform.position = p;
			if (tray.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand2").transform.position)) {
				// Setting trayUsed here stops further dragging and keeps onTouchEnded from
				// resetting the tray on release.
				trayUsed = true;
				GameObject.Find("indication-hand2").GetComponent<SpriteRenderer>().enabled = false;
				// Snaps to a fixed spot, shrinks to 0.8, is redrawn at order 4, then slides to x =
				// -0.36 before the door closes.
				tray.transform.position = new Vector3(-3.01f,0.15f,0f);
				tray.transform.DOScale(0.8f,0.1f).OnComplete(()=>{
					tray.GetComponent<SpriteRenderer>().sortingOrder = 4;
					tray.transform.DOMoveX(-0.36f,1f).OnComplete(()=>{	
						GameObject.Find ("car-door").transform.DORotate(new Vector3(0,0,0), 0.5f).OnComplete(()=>{
							GameObject.Find ("indication-hand").transform.position = new Vector3(0.33f,-0.42f,0f);
							GameObject.Find ("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
							btnOn.GetComponent<Animator>().enabled = true;
							// Parented to the car so the tray moves with it when the car departs.
							tray.transform.parent = GameObject.Find("car").transform;
						});
					});
				});
			}
		}
	}

	private void onTouchEnded(){
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;
		// Only reached when the drop missed the marker. The tray goes back to its saved spot, the
		// door closes and the first hand returns.
		if(traySelected && !trayUsed){
			traySelected = false;
			tray.transform.position = savedPosition;
			GameObject.Find ("car-door").transform.DORotate(new Vector3(0,0,0), 0.5f);
			GameObject.Find ("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("indication-hand2").GetComponent<SpriteRenderer>().enabled = false;
		}
	}

}
