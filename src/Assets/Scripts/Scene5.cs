/*
 * Plays the freezing scene. The car drives in, a cold effect shows and ice fades in, then a tap
 * button sends a tray ("trey") out along the belt before the car leaves and a Next button leads to
 * SelectionScene. Start's tween chain shows btnTab after timed effects. onTouchBegan runs the rest
 * as nested tween callbacks, and Update feeds it mouse presses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene5 : MonoBehaviour {

	private bool isMouseDown;

	public GameObject btnTab;
	public GameObject btnNext;

	/// <summary>
	/// True while the car is moving; tween callbacks clear and set it around each drive.
	/// </summary>
	public bool isTyreRotate = true;


	// Use this for initialization
	void Start () {

		Camera.main.aspect = 1.5f;
		GameObject.Find("carSound").GetComponent<AudioSource>().Play();
		// The car arrives after 3 s. Then cold-environment pops to full size, snow starts, and it
		// shrinks after a further 2 s.
		GameObject.Find("car").transform.DOMoveX(0.99f, 3f).OnComplete(()=>{
			GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
			isTyreRotate = false;
			GameObject.Find ("time-to-freezeSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("cold-environment").transform.DOScale(1f,0.5f).OnComplete(()=>{
				GameObject.Find ("snow_particle").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("cold-environment").transform.DOScale(0f,0.5f).SetDelay(2f).OnComplete(()=>{
						GameObject.Find ("WindSound").GetComponent<AudioSource> ().Play ();
						// Each ice sprite waits 3 s, then fades in over 5 s, so it is fully
						// visible 8 s after the callback. That matches the 8 s Invoke below.
						GameObject.Find ("ice").GetComponent<SpriteRenderer>().DOFade(1f,5f).SetDelay(3f);
						GameObject.Find ("ice2").GetComponent<SpriteRenderer>().DOFade(1f,5f).SetDelay(3f);
						GameObject.Find ("ice-on-car").GetComponent<SpriteRenderer>().DOFade(1f,5f).SetDelay(3f);
						Invoke("stopShowParticles", 8f);
					});
			});
		});
	}
	
	/// <summary>
	/// Only reveals btnTab; the particle systems are left as they are.
	/// </summary>
	void stopShowParticles(){
		btnTab.GetComponent<SpriteRenderer>().enabled = true;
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
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;
		// Requires the button to be visible with its animator on. Both are turned off at once, so
		// a second tap does nothing.
		if (btnTab.GetComponent<SpriteRenderer>().bounds.Contains(p) && btnTab.GetComponent<SpriteRenderer>().enabled && btnTab.GetComponent<Animator>().enabled) {
			
			btnTab.GetComponent<SpriteRenderer>().enabled = false;
			btnTab.GetComponent<Animator>().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("BusDoorOpenSound").GetComponent<AudioSource> ().Play ();
			// The door opens to -70, then trey moves out 1 s, is drawn at order 10, and moves down
			// 1 s. Then the door closes while trey slides on for 5 s.
			GameObject.Find ("car-door").transform.DORotate(new Vector3(0,0,-70), 0.5f).OnComplete(()=>{
						GameObject.Find("trey").transform.DOLocalMoveX(-3.91f, 1f).OnComplete(()=>{
						GameObject.Find("trey").GetComponent<SpriteRenderer>().sortingOrder = 10;	
						GameObject.Find("trey").transform.DOLocalMoveY(-1.47f, 1f).OnComplete(()=>{	
							GameObject.Find ("car-door").transform.DORotate(new Vector3(0,0,0), 0.5f);
							GameObject.Find("trey").transform.DOLocalMoveX(5f, 5f);
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
							// The car only leaves when the line tween ends after 10 s. Its arrival
							// at x = 8.8 reveals btnNext.
							GameObject.Find("line").transform.DOLocalMoveX(8.77f, 10f).OnComplete(()=>{
								isTyreRotate = true;
								GameObject.Find("carSound").GetComponent<AudioSource>().Play();
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find("car").transform.DOMoveX(8.8f, 3f).OnComplete(()=>{
									isTyreRotate = false;
									GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
									btnNext.GetComponent<SpriteRenderer>().enabled = true;
								});	
							}); 
						});
					});
				});
		}
		// Turning off the animator makes a repeat tap fail this check, so the scene load is
		// scheduled once.
		if(btnNext.GetComponent<SpriteRenderer>().bounds.Contains(p) && btnNext.GetComponent<SpriteRenderer>().enabled && btnNext.GetComponent<Animator>().enabled){
			btnNext.GetComponent<Animator>().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			Invoke("goToNextScene",1.5f);
		}
		return true;
	}

	void goToNextScene(){
		SceneManager.LoadScene("SelectionScene");
	}

	/// <summary>
	/// Computes the pointer's world point the same way as onTouchBegan and does nothing further;
	/// onTouchEnded is the same.
	/// </summary>
	private void onTouchMoved(){
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;
	}

	private void onTouchEnded(){
		Vector3 p =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		p.z = 0;
	}

}
