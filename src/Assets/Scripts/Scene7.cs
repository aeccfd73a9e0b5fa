/*
 * Runs a four-round ice-cream assembly sequence in which each round takes one chocolate jar
 * through three machines, each started by its own on-screen button. A button reacts to a click
 * only while its sprite bounds contain the click point and both its Animator and SpriteRenderer
 * are enabled. Pressing it turns both off, and a chain of DOTween OnComplete callbacks later turns
 * on the next button's Animator. The belt line scrolls in Update while isRailingMove is true. The
 * callbacks set and clear that flag around each jar move. countIceCream picks which jar, particle
 * system and offsets a step uses, and after the fourth round the scene loads "Scene8".
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene7 : MonoBehaviour {
	/// <summary>
	/// Set on left-button press and cleared on release, so onTouchMoved runs on every frame in
	/// between.
	/// </summary>
	bool isMouseDown;
	/// <summary>
	/// Starts true so the belt line already scrolls during the opening slide that Start begins.
	/// </summary>
	bool isRailingMove=true;
	public GameObject btnOff1,btnOff2,btnOff3;
	float speed=0.02f;
	/// <summary>
	/// Index of the jar in progress: 0 picks "chocolate-jar1" and "Gud", 1 to 3 pick the numbered
	/// ones. It is raised only once the third machine finishes, and it reaches 4 after the last
	/// round.
	/// </summary>
	public int countIceCream;
	// Use this for initialization
	void Start () 
	{
		// Forces a 3:2 view regardless of the screen's real shape, so the fixed world coordinates
		// used below frame the same way.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
		// Slides the first jar to x = -2.07 over 3 seconds. Its completion stops the belt and
		// sound and enables btnOff1's Animator, which is the first point at which btnOff1 can be
		// clicked.
		GameObject.Find ("chocolate-jar1").transform.DOMoveX (-2.07f, 3f, false).OnComplete(() => 
			{
				isRailingMove=false;
				GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
				btnOff1.GetComponent<Animator> ().enabled=true;


			});

	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey (KeyCode.Escape)) 
		{
			// GetKey is true on every frame the key is held, so this can run on several frames
			// before the level change takes effect.
			Application.LoadLevel ("MainScene");
			Destroy (GameObject.Find ("bgSound"));
		} 

		if (isRailingMove) 
		{
			// speed is added once per frame and not scaled by Time.deltaTime, so the rate follows
			// the frame rate: at 60 frames per second the line moves 1.2 units a second.
			GameObject.Find ("line").transform.position = new Vector3 (GameObject.Find ("line").transform.position.x + speed, GameObject.Find ("line").transform.position.y, GameObject.Find ("line").transform.position.z);
		}

		if (Input.GetMouseButtonDown (0)) {
			isMouseDown = true;
			onTouchBegan ();
		}
		if (isMouseDown) {
			onTouchMoved ();
		}
		if (Input.GetMouseButtonUp (0)) {
			isMouseDown = false;
			onTouchEnded();
		}
	}

	/// <summary>
	/// Converts the click to world space and tests the three buttons in turn, starting the
	/// animation chain for each one that is live. It always returns true, and Update ignores the
	/// result.
	/// </summary>
	bool onTouchBegan ()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// ScreenToWorldPoint returns a point on the camera's own z, and Bounds.Contains tests all
		// three axes, so z is flattened to the sprites' plane before the hit tests.
		mousePosition.z = 0;
		// The Animator check makes a button inert until a callback re-enables it. The renderer is
		// shown again after each step, but the Animator stays off, so a visible button still
		// ignores clicks.
		if (btnOff1.GetComponent<SpriteRenderer> ().bounds.Contains (mousePosition) && btnOff1.GetComponent<Animator> ().enabled && btnOff1.GetComponent<SpriteRenderer> ().enabled) 
		{
			btnOff1.GetComponent<SpriteRenderer> ().enabled = false; 
			btnOff1.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = true;
			// The four branches below differ only in which jar and which "Gud" particle system
			// they use, chosen by countIceCream. Any other value, such as 3, falls to the last
			// branch and jar4.
			if (countIceCream == 0) 
			{
				// Timing for this step: choco grows to (1, 3, 0) over 3 seconds, waits 2 seconds,
				// and shrinks to zero in 0.3 seconds. Only then does the jar move on, about 5.3
				// seconds after the press.
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 3f, 0f), 3f).OnComplete (() => 
					{
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.3f).SetDelay (2f).OnComplete (() => 
							{
								isRailingMove=true;
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
								btnOff1.GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
								// The jar slides to x = 0.35 under the second machine. Its
								// completion opens btnOff2, so the second machine cannot start
								// before the jar has arrived.
								GameObject.Find ("chocolate-jar1").transform.DOMoveX (0.35f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
										btnOff2.GetComponent<Animator> ().enabled=true;

									});
							});
					});
			}
			else if(countIceCream==1)
			{
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 3f, 0f), 3f).OnComplete (() => 
					{
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.3f).SetDelay (2f).OnComplete (() => 
							{
								isRailingMove=true;
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
								btnOff1.GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("chocolate-jar2").transform.DOMoveX (0.35f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
										btnOff2.GetComponent<Animator> ().enabled=true;

									});
							});
					});

			}
			else if (countIceCream == 2) 
			{
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 3f, 0f), 3f).OnComplete (() => 
					{
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.3f).SetDelay (2f).OnComplete (() => 
							{
								isRailingMove=true;
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
								btnOff1.GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("chocolate-jar3").transform.DOMoveX (0.35f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
										btnOff2.GetComponent<Animator> ().enabled=true;

									});
							});
					});

			}
			else
			{
				GameObject.Find ("choco").transform.DOScale (new Vector3 (1f, 3f, 0f), 3f).OnComplete (() => 
					{
						GameObject.Find ("choco").transform.DOScale (new Vector3 (0f, 0f, 0f), 0.3f).SetDelay (2f).OnComplete (() => 
							{
								isRailingMove=true;
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("machine1-on").GetComponent<SpriteRenderer> ().enabled = false;
								btnOff1.GetComponent<SpriteRenderer> ().enabled = true;
								GameObject.Find ("Gud (3)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("chocolate-jar4").transform.DOMoveX (0.35f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
										btnOff2.GetComponent<Animator> ().enabled=true;

									});
							});
					});
			}

		}
		if (btnOff2.GetComponent<SpriteRenderer> ().bounds.Contains (mousePosition) && btnOff2.GetComponent<Animator> ().enabled && btnOff2.GetComponent<SpriteRenderer> ().enabled) 
		{
			btnOff2.GetComponent<SpriteRenderer> ().enabled = false; 
			btnOff2.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = true;
			// The stick tween runs alongside the stick-machine drop. It has no completion, and the
			// stick's later reparenting happens from the machine tween's callback after 1 second,
			// while this 1.3-second tween may still be running.
			GameObject.Find ("stick").transform.DOLocalMove (new Vector3(0.02191091f,0.36f,0f),1.3f,false);
			// Lowers the stick machine to local y = -1.45 in 1 second. On completion the stick is
			// parented to the current jar, so it travels with that jar when the jar next moves.
			GameObject.Find ("stick-machine1").transform.DOLocalMoveY (-1.45f, 1f, false).OnComplete (() => 
				{
					if(countIceCream==0)
					{
						GameObject.Find ("stick").transform.parent=GameObject.Find ("chocolate-jar1").transform;
					}
					else if(countIceCream==1)
					{
						GameObject.Find ("stick").transform.parent=GameObject.Find ("chocolate-jar2").transform;
					}
					else if(countIceCream==2)
					{
						GameObject.Find ("stick").transform.parent=GameObject.Find ("chocolate-jar3").transform;
					}
					else
					{
						GameObject.Find ("stick").transform.parent=GameObject.Find ("chocolate-jar4").transform;
					}

					// Raises the machine back to local y = 1.17 in 0.5 seconds after a 1.5-second
					// delay. The jar moves on only after this, about 3 seconds after the press.
					GameObject.Find ("stick-machine1").transform.DOLocalMoveY (1.17f, 0.5f, false).SetDelay(1.5f).OnComplete (() => 
						{
							GameObject.Find ("machine2-on").GetComponent<SpriteRenderer> ().enabled = false;
							btnOff2.GetComponent<SpriteRenderer> ().enabled = true;
							isRailingMove=true;
							if(countIceCream==0)
							{
								GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								// Moves the jar to x = 2.81 under the third machine, and btnOff3
								// opens once it arrives.
								GameObject.Find ("chocolate-jar1").transform.DOMoveX (2.81f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										btnOff3.GetComponent<Animator> ().enabled=true;
									});

							}
							else if(countIceCream==1)
							{
								GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("chocolate-jar2").transform.DOMoveX (2.81f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										btnOff3.GetComponent<Animator> ().enabled=true;
									});

							}
							else if (countIceCream == 2) 
							{
								GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("chocolate-jar3").transform.DOMoveX (2.81f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										btnOff3.GetComponent<Animator> ().enabled=true;
									});

							}
							else
							{
								GameObject.Find ("Gud (3)").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("chocolate-jar4").transform.DOMoveX (2.81f, 2f, false).OnComplete(() => 
									{
										isRailingMove=false;
										btnOff3.GetComponent<Animator> ().enabled=true;
									});
							}

						});
				});

		}
		if (btnOff3.GetComponent<SpriteRenderer> ().bounds.Contains (mousePosition) && btnOff3.GetComponent<Animator> ().enabled && btnOff3.GetComponent<SpriteRenderer> ().enabled) 
		{
			btnOff3.GetComponent<SpriteRenderer> ().enabled = false; 
			btnOff3.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machine3-on").GetComponent<SpriteRenderer> ().enabled = true;
			// Rounds 0 and 2 scatter the toppings across x from 2.37 to 3.23. Rounds 1 and 3 send
			// all but candy4 to x = 2.79, and candy4 always goes to (3.12, -0.9).
			if (countIceCream == 0 || countIceCream == 2) 
			{
				GameObject.Find ("candy1").transform.DOMove (new Vector3 (2.76f, -0.92f, 0f), 1f, false);
				GameObject.Find ("chery1").transform.DOMove (new Vector3 (2.56f, -0.85f, 0f), 1f, false).SetDelay(0.2f);
				GameObject.Find ("chocholate1").transform.DOMove (new Vector3 (3.11f, -0.77f, 0f), 1f, false).SetDelay(0.4f);
				GameObject.Find ("candy2").transform.DOMove (new Vector3 (2.37f, -0.86f, 0f), 1f, false).SetDelay(0.6f);
				GameObject.Find ("chery2").transform.DOMove (new Vector3 (2.9f, -0.95f, 0f), 1f, false).SetDelay(0.8f);
				GameObject.Find ("chocholate2").transform.DOMove (new Vector3 (2.78f, -0.81f, 0f), 1f, false).SetDelay(0.1f);
				GameObject.Find ("candy3").transform.DOMove (new Vector3 (3.12f, -0.9f, 0f), 1f, false).SetDelay(0.12f);
				GameObject.Find ("chery3").transform.DOMove (new Vector3 (3.23f, -0.97f, 0f), 1f, false).SetDelay(0.14f);
				GameObject.Find ("chocholate3").transform.DOMove (new Vector3 (2.61f, -0.72f, 0f), 1f, false).SetDelay(0.16f);

			}
			else
			{
				GameObject.Find ("candy1").transform.DOMove (new Vector3 (2.79f, -0.92f, 0f), 1f, false);
				GameObject.Find ("chery1").transform.DOMove (new Vector3 (2.79f, -0.85f, 0f), 1f, false).SetDelay(0.2f);
				GameObject.Find ("chocholate1").transform.DOMove (new Vector3 (2.79f, -0.77f, 0f), 1f, false).SetDelay(0.4f);
				GameObject.Find ("candy2").transform.DOMove (new Vector3 (2.79f, -0.86f, 0f), 1f, false).SetDelay(0.6f);
				GameObject.Find ("chery2").transform.DOMove (new Vector3 (2.79f, -0.95f, 0f), 1f, false).SetDelay(0.8f);
				GameObject.Find ("chocholate2").transform.DOMove (new Vector3 (2.79f, -0.81f, 0f), 1f, false).SetDelay(0.1f);
				GameObject.Find ("candy3").transform.DOMove (new Vector3 (2.79f, -0.9f, 0f), 1f, false).SetDelay(0.12f);
				GameObject.Find ("chery3").transform.DOMove (new Vector3 (2.79f, -0.97f, 0f), 1f, false).SetDelay(0.14f);
				GameObject.Find ("chocholate3").transform.DOMove (new Vector3 (2.79f, -0.72f, 0f), 1f, false).SetDelay(0.16f);

			}
			// Only candy4's tween carries the completion. It finishes at 0.18 + 1 = 1.18 seconds,
			// while chery2, with 0.8 + 1, ends at 1.8 seconds. startRailing runs 1 second after
			// this callback, at about 2.18 seconds, after every topping tween has ended.
			GameObject.Find ("candy4").transform.DOMove (new Vector3 (3.12f, -0.9f, 0f), 1f, false).SetDelay(0.18f).OnComplete(() => 
				{
					GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("machine3-on").GetComponent<SpriteRenderer> ().enabled = false;
					btnOff3.GetComponent<SpriteRenderer> ().enabled = true;
					Invoke("startRailing",1f);
					// The count is raised before the branch test, so here 1 means the first jar
					// has just finished. Example: after jar1, the count becomes 1, jar1 leaves and
					// jar2 comes in.
					countIceCream++;
					Debug.Log("countIceCream"+countIceCream);
					if(countIceCream==1)
					{
						GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
						// Both jar tweens wait 1 second, matching the Invoke of startRailing
						// above, so the belt flag and the jar moves start together.
						GameObject.Find ("chocolate-jar1").transform.DOMoveX (5.77f, 2f, false).SetDelay(1f);
						GameObject.Find ("chocolate-jar2").transform.DOMoveX (-2.07f, 3f, false).SetDelay(1f).OnComplete(() => 
							{
								isRailingMove=false;
								btnOff1.GetComponent<Animator> ().enabled=true;
								// Returns the stick to the stick machine at its start local
								// position, (0.0219, -0.79), ready for the next round's drop. This
								// runs only after the new jar has arrived.
								GameObject.Find ("stick").transform.parent=GameObject.Find ("stick-machine1").transform;
								GameObject.Find ("stick").transform.localPosition=new Vector3(0.02191091f,-0.79f,0f);

							});
					}
					else if (countIceCream == 2) 
					{
						GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("chocolate-jar2").transform.DOMoveX (5.77f, 2f, false).SetDelay(1f);
						GameObject.Find ("chocolate-jar3").transform.DOMoveX (-2.07f, 3f, false).SetDelay(1f).OnComplete(() => 
							{
								isRailingMove=false;
								btnOff1.GetComponent<Animator> ().enabled=true;
								GameObject.Find ("stick").transform.parent=GameObject.Find ("stick-machine1").transform;
								GameObject.Find ("stick").transform.localPosition=new Vector3(0.02191091f,-0.79f,0f);

							});

					}
					else if(countIceCream==3)
					{
						GameObject.Find ("Gud (2)").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("chocolate-jar3").transform.DOMoveX (5.77f, 2f, false).SetDelay(1f);
						GameObject.Find ("chocolate-jar4").transform.DOMoveX (-2.07f, 3f, false).SetDelay(1f).OnComplete(() => 
							{
								isRailingMove=false;
								btnOff1.GetComponent<Animator> ().enabled=true;
								GameObject.Find ("stick").transform.parent=GameObject.Find ("stick-machine1").transform;
								GameObject.Find ("stick").transform.localPosition=new Vector3(0.02191091f,-0.79f,0f);

							});

					}
					else
					{
						GameObject.Find ("Gud (3)").GetComponent<ParticleSystem> ().Play ();
						GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
						// When the count reaches 4, the last jar leaves with no replacement, and
						// 1.5 seconds after it stops the next scene loads.
						GameObject.Find ("chocolate-jar4").transform.DOMoveX (5.77f, 2f, false).SetDelay(1f).OnComplete(() => 
							{
								isRailingMove=false;
								Invoke("goToNextScene",1.5f);
							});
					}

				});
		}
		
		return true;
	}


	/// <summary>
	/// Called by name through Invoke. It restarts the belt and puts every topping back at its start
	/// point above the third machine: candy at (2.71, 1.04), cherries at (2.87, 0.92) and
	/// chocolates at (2.86, 1.01).
	/// </summary>
	void startRailing()
	{
		isRailingMove = true;
		GameObject.Find ("candy1").transform.position = new Vector3 (2.71f, 1.04f, 0f);
		GameObject.Find ("candy2").transform.position = new Vector3 (2.71f, 1.04f, 0f);
		GameObject.Find ("candy3").transform.position = new Vector3 (2.71f, 1.04f, 0f);
		GameObject.Find ("candy4").transform.position = new Vector3 (2.71f, 1.04f, 0f);
		GameObject.Find ("chery1").transform.position = new Vector3 (2.87f, 0.92f, 0f);
		GameObject.Find ("chery2").transform.position = new Vector3 (2.87f, 0.92f, 0f);
		GameObject.Find ("chery3").transform.position = new Vector3 (2.87f, 0.92f, 0f);
		GameObject.Find ("chocholate1").transform.position = new Vector3 (2.86f, 1.01f, 0f);
		GameObject.Find ("chocholate2").transform.position = new Vector3 (2.86f, 1.01f, 0f);
		GameObject.Find ("chocholate3").transform.position = new Vector3 (2.86f, 1.01f, 0f);
	}
	void goToNextScene()
	{
		// Loads by scene name, so "Scene8" must be in the build's scene list.
		SceneManager.LoadScene ("Scene8");
	}
	void onTouchMoved ()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePosition.z = 0;

	}

	void onTouchEnded ()
	{
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		mousePosition.z = 0;
	}
}
