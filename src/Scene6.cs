/*
 * Runs a three-stage dessert line for three cups, each passing machine 1, then 2, then 3, driven
 * by mouse taps and chained DOTween tweens. Start brings cup-1 to the first stop, and Update turns
 * each mouse press into a call to onTouchBegan. Each button is live only while its Animator is
 * enabled, and the end of each stage enables the next button's Animator, so the taps must follow
 * the order 1, 2, 3. countCups picks which cup and which fill objects each stage uses. After the
 * third cup leaves, the game loads Scene8.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene6 : MonoBehaviour {
	/// <summary>
	/// True from a left-button press until its release, so onTouchMoved runs on every frame in
	/// between.
	/// </summary>
	bool isMouseDown;
	/// <summary>
	/// True while a cup is travelling, and Update scrolls the "line" object during that time. It
	/// starts true because Start sets cup-1 moving at once, and each arrival tween sets it back to
	/// false.
	/// </summary>
	bool isRailingMove = true;
	/// <summary>
	/// World units added to the line's x on each frame, not scaled by time, so the scroll speed
	/// follows the frame rate: at 60 fps it is 1.2 units per second.
	/// </summary>
	float speed = 0.02f;
	/// <summary>
	/// Buttons for machines 1, 2 and 3. A tap counts only while both the button's Animator and its
	/// SpriteRenderer are enabled, and the Animator is what passes the turn from one machine to the
	/// next.
	/// </summary>
	public GameObject btnOff1;
	public GameObject btnOff2;
	public GameObject btnOff3;
	/// <summary>
	/// Number of finished cups. 0 selects cup-1, 1 selects cup-2, and any other value selects
	/// cup-3. It goes up only when machine 3 finishes, and it reaches 3 just before the scene
	/// changes.
	/// </summary>
	public int countCups;
	// Use this for initialization
	void Start () {
		// Fixes the aspect ratio at 3:2, so the hard-coded world x stops (-1.47, 0.62, 2.79, 5.99)
		// frame the same way on any window shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
		GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
		// Moves cup-1 to the first machine's stop at x = -1.47 over 3 seconds. When it arrives,
		// the line stops, the belt sound ends, and button 1 becomes tappable.
		GameObject.Find ("cup-1").transform.DOMoveX (-1.47f, 3.0f).OnComplete (() => {
			isRailingMove = false;
			GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
			btnOff1.GetComponent<Animator>().enabled = true;
		});
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame while Escape is held, not only on the first one. Holding
		// Escape loads MainScene and destroys the bgSound object.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("MainScene");
			Destroy (GameObject.Find ("bgSound"));
		}
		if (isRailingMove) {

			// Moves the line right by speed on each frame while a cup moves, keeping y and z. The
			// object is looked up by name four times per frame.
			GameObject.Find ("line").transform.position = new Vector3(GameObject.Find ("line").transform.position.x + speed , GameObject.Find ("line").transform.position.y , GameObject.Find ("line").transform.position.z);
		}

		// Press, hold and release go to three handlers in that order. A press and a release in the
		// same frame still run all three.
		if (Input.GetMouseButtonDown (0)) {

			isMouseDown = true;
			onTouchBegan ();
		}

		if (isMouseDown) {
			onTouchMoved ();
		}

		if (Input.GetMouseButtonUp (0)) {
			isMouseDown = false;
			onTouchEnded ();
		}

	}

	/// <summary>
	/// Tests the tap point against each of the three buttons in turn and starts that machine's
	/// tween chain on a hit. The result is always true, and Update ignores it.
	/// </summary>
	bool onTouchBegan() {

		Vector3 mousePos =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Bounds.Contains checks all three axes, so the camera's depth is replaced with 0 before
		// the point is tested against the sprite bounds.
		mousePos.z = 0f;
		// When the tap lands, the button is hidden and its Animator is disabled so the same tap or
		// a repeat cannot start the machine twice. The sprite comes back when the chain ends, but
		// the Animator stays off until the cycle comes back round after machine 3.
		if (btnOff1.GetComponent<SpriteRenderer>().bounds.Contains(mousePos) && btnOff1.GetComponent<Animator>().enabled == true && btnOff1.GetComponent<SpriteRenderer>().enabled == true) {
			btnOff1.GetComponent<SpriteRenderer>().enabled = false;
			btnOff1.GetComponent<Animator>().enabled = false;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = true;
			// The three branches differ only in which fill object, particle system and cup they
			// use, chosen by countCups. Each chain grows "choco" to (1,2,0) in 3 s, then fills
			// choclteN to 0.9 in 3 s, then shrinks "choco" to zero in 0.3 s. That is 6.3 s before
			// the cup moves on to x = 0.62.
			if (countCups == 0) {
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find("choclte1").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find("choco").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							isRailingMove = true;
							GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff1.GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							// The belt runs only for the 2-second move to machine 2. On arrival,
							// button 2's Animator is enabled, which hands the turn to the second
							// machine.
							GameObject.Find ("cup-1").transform.DOMoveX (0.62f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								isRailingMove = false;
								btnOff2.GetComponent<Animator>().enabled = true;
							});		
						}); 
					});

				});
			} else if (countCups == 1) {
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find ("choclte2").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							isRailingMove = true;
							GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff1.GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("cup-2").transform.DOMoveX (0.62f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								isRailingMove = false;
								btnOff2.GetComponent<Animator>().enabled = true;
							});		
						}); 
					});

				});
			} else  {
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find ("choclte3").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							isRailingMove = true;
							GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff1.GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("cup-3").transform.DOMoveX (0.62f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								
								isRailingMove = false;
								btnOff2.GetComponent<Animator>().enabled = true;
							});		
						}); 
					});

				});
			} 


		}

		// The second machine follows the same pattern with "cream" and white-creamN. It ends by
		// moving the cup to x = 2.79 and enabling button 3's Animator.
		if (btnOff2.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && btnOff2.GetComponent<Animator> ().enabled == true && btnOff2.GetComponent<SpriteRenderer> ().enabled == true) {
			btnOff2.GetComponent<SpriteRenderer> ().enabled = false;
			btnOff2.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = true;
			// countCups has not yet gone up for the current cup, because that happens only after
			// machine 3. So 0 here still means cup-1.
			if (countCups == 0) {
				GameObject.Find ("cream").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find("white-cream1").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find("cream").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							isRailingMove = true;
							GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff2.GetComponent<SpriteRenderer> ().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("cup-1").transform.DOMoveX (2.79f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								isRailingMove = false;
								btnOff3.GetComponent<Animator>().enabled = true;
							});		
						}); 
					});

				});
			} else if (countCups == 1) {
				GameObject.Find ("cream").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find("white-cream2").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find("cream").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							isRailingMove = true;
							GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff2.GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("cup-2").transform.DOMoveX (2.79f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								isRailingMove = false;
								btnOff3.GetComponent<Animator>().enabled = true;
								
							});		
						}); 
					});

				});
			} else  {
				GameObject.Find ("cream").transform.DOScale (new Vector3 (1f, 2f, 0f),3f).OnComplete (() => {
					GameObject.Find("white-cream3").transform.DOScale (0.9f, 3).OnComplete (() => {
						GameObject.Find("cream").transform.DOScale (new Vector3 (0f, 0f, 0f),0.3f).OnComplete (() => {
							GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
							isRailingMove = true;
							GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff2.GetComponent<SpriteRenderer>().enabled = true;
							GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("cup-3").transform.DOMoveX (2.79f, 2.0f).OnComplete (() => {
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
								
								isRailingMove = false;
								btnOff3.GetComponent<Animator>().enabled = true;
								
							});		
						}); 
					});

				});
			} 

		}

		// The third machine throws nine toppings onto the cup. Each one takes 1 s, and they start
		// 0.1 s apart from 0 to 0.8 s. chocholate3 has the longest delay and the same duration, so
		// it lands last, at 1.8 s, and only its completion drives the rest.
		if (btnOff3.GetComponent<SpriteRenderer> ().bounds.Contains (mousePos) && btnOff3.GetComponent<Animator> ().enabled == true && btnOff3.GetComponent<SpriteRenderer> ().enabled == true) {
			btnOff3.GetComponent<SpriteRenderer> ().enabled = false;
			btnOff3.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine3-on").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("candy1").transform.DOMove (new Vector3 (2.76f, -0.92f, 0f),1f);
			GameObject.Find ("chery1").transform.DOMove (new Vector3 (2.56f, -0.85f, 0f),1f).SetDelay(0.1f);
			GameObject.Find ("chocholate1").transform.DOMove (new Vector3 (3.11f, -0.77f, 0f),1f).SetDelay(0.2f);
			GameObject.Find ("candy2").transform.DOMove (new Vector3 (2.37f, -0.86f, 0f),1f).SetDelay(0.3f);
			GameObject.Find ("chery2").transform.DOMove (new Vector3 (2.9f, -0.95f, 0f),1f).SetDelay(0.4f);
			GameObject.Find ("chocholate2").transform.DOMove (new Vector3 (2.78f, -0.81f, 0f),1f).SetDelay(0.5f);
			GameObject.Find ("candy3").transform.DOMove (new Vector3 (3.12f, -0.9f, 0f),1f).SetDelay(0.6f);
			GameObject.Find ("chery3").transform.DOMove (new Vector3 (3.23f, -0.97f, 0f),1f).SetDelay(0.7f);
			GameObject.Find ("chocholate3").transform.DOMove (new Vector3 (2.61f, -0.72f, 0f),1f).SetDelay(0.8f).OnComplete(() => {

				// The count goes up before the branch below, so the cup just topped is number
				// countCups: 1 means cup-1, 2 means cup-2, and anything else means cup-3.
				countCups++;
				if (countCups == 1) {
					// The toppings become children of the cup so that they ride along when it
					// moves out. The same nine objects serve every cup.
					GameObject.Find ("candy1").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("candy2").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("candy3").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chery1").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chery2").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chery3").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chocholate1").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chocholate2").transform.parent = GameObject.Find ("cup-1").transform;
					GameObject.Find ("chocholate3").transform.parent = GameObject.Find ("cup-1").transform;
				} else if (countCups == 2) {
					GameObject.Find ("candy1").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("candy2").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("candy3").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chery1").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chery2").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chery3").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chocholate1").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chocholate2").transform.parent = GameObject.Find ("cup-2").transform;
					GameObject.Find ("chocholate3").transform.parent = GameObject.Find ("cup-2").transform;
				} else {
					GameObject.Find ("candy1").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("candy2").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("candy3").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chery1").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chery2").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chery3").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chocholate1").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chocholate2").transform.parent = GameObject.Find ("cup-3").transform;
					GameObject.Find ("chocholate3").transform.parent = GameObject.Find ("cup-3").transform;
				}
				// Machine 3's lit sprite is turned off and button 3 is shown again, but its
				// Animator stays disabled until the next cup reaches machine 3.
				GameObject.Find ("machine3-on").GetComponent<SpriteRenderer> ().enabled = false;
				btnOff3.GetComponent<SpriteRenderer> ().enabled = true;

				isRailingMove = true;

				// For the first two cups, the finished cup leaves to x = 5.99 in 2 s while the
				// next cup comes to x = -1.47 in 3 s. Both tweens run at once on the same belt.
				if (countCups == 1) {
					GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("cup-1").transform.DOMoveX (5.99f, 2.0f);
					GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
					// On arrival, button 1 is armed for the new cup, which starts the cycle again
					// at machine 1.
					GameObject.Find ("cup-2").transform.DOMoveX (-1.47f, 3.0f).OnComplete (() => {
						GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
						isRailingMove = false;
						btnOff1.GetComponent<Animator> ().enabled = true;

						// Unparenting happens at 3 s, after the departing cup stopped at 2 s. The
						// toppings are pulled off it and put back at their start points: candy at
						// (2.71, 1.04), cherry at (2.87, 0.92), chocolate at (2.86, 1.01). All
						// three of a kind share one point, and they are ready for the next throw.
						GameObject.Find ("candy1").transform.parent = null;
						GameObject.Find ("candy2").transform.parent = null;
						GameObject.Find ("candy3").transform.parent = null;
						GameObject.Find ("candy1").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("candy2").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("candy3").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("chery1").transform.parent = null;
						GameObject.Find ("chery2").transform.parent = null;
						GameObject.Find ("chery3").transform.parent = null;
						GameObject.Find ("chery1").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chery2").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chery3").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chocholate1").transform.parent = null;
						GameObject.Find ("chocholate2").transform.parent = null;
						GameObject.Find ("chocholate3").transform.parent = null;
						GameObject.Find ("chocholate1").transform.position = new Vector3 (2.86f,1.01f,0f);
						GameObject.Find ("chocholate2").transform.position = new Vector3 (2.86f,1.01f,0f);
						GameObject.Find ("chocholate3").transform.position = new Vector3 (2.86f,1.01f,0f);
					});

				} else if(countCups == 2){
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("cup-2").transform.DOMoveX (5.99f, 2.0f);
					GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("cup-3").transform.DOMoveX (-1.47f, 3.0f).OnComplete (() => {
						GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
						isRailingMove = false;
						btnOff1.GetComponent<Animator> ().enabled = true;
						GameObject.Find ("candy1").transform.parent = null;
						GameObject.Find ("candy2").transform.parent = null;
						GameObject.Find ("candy3").transform.parent = null;
						GameObject.Find ("candy1").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("candy2").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("candy3").transform.position = new Vector3 (2.71f,1.04f,0f);
						GameObject.Find ("chery1").transform.parent = null;
						GameObject.Find ("chery2").transform.parent = null;
						GameObject.Find ("chery3").transform.parent = null;
						GameObject.Find ("chery1").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chery2").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chery3").transform.position = new Vector3 (2.87f,0.92f,0f);
						GameObject.Find ("chocholate1").transform.parent = null;
						GameObject.Find ("chocholate2").transform.parent = null;
						GameObject.Find ("chocholate3").transform.parent = null;
						GameObject.Find ("chocholate1").transform.position = new Vector3 (2.86f,1.01f,0f);
						GameObject.Find ("chocholate2").transform.position = new Vector3 (2.86f,1.01f,0f);
						GameObject.Find ("chocholate3").transform.position = new Vector3 (2.86f,1.01f,0f);
					});
				} else {
					
					GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("cup-3").transform.DOMoveX (5.99f, 2.0f).OnComplete (() => {
						GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
						isRailingMove = false;
						// Invoke finds goToNextScene by name as a string, so renaming that method
						// would break this delayed call without any compile error.
						Invoke("goToNextScene",1.5f);
					});
				}
			});
		}

		return true;
	}

	/// <summary>
	/// Loads Scene8 by name after the last cup leaves. Start sets the chain going and the end of
	/// machine 3's work calls this.
	/// </summary>
	void goToNextScene() {
		SceneManager.LoadScene ("Scene8");
	}
	/// <summary>
	/// Runs on each frame while the button is held. It works out the cursor's world point the same
	/// way onTouchBegan does, with depth set to 0, and does nothing else with it.
	/// </summary>
	void onTouchMoved() {

		Vector3 mousePos =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = 0f;

	}

	/// <summary>
	/// Runs once when the button is released. It works out the world point the same way and does
	/// nothing else.
	/// </summary>
	void onTouchEnded() {
		Vector3 mousePos =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = 0f;
		
	}
}
