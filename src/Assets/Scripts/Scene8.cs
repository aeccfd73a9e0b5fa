/*
 * Runs one packing round of a Unity scene. A conveyor animation brings in either the chocolate or
 * the cupcake, chosen by SelectionScene.chocolateSelection. The player then taps through four
 * staged menus (box, box cover, tie and sticker) and drags the packed item into the chosen box.
 * Update turns mouse input into onTouchBegan, onTouchMoved and onTouchEnded calls. Each stage is
 * unlocked by enabling the next button's SpriteRenderer from a DOTween completion callback, so
 * which buttons are visible also fixes the step order. The static countProcess survives scene
 * reloads and counts finished rounds; the scene reloads itself until three rounds are done, then
 * shows btnNext, which leads to LastScene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene8 : MonoBehaviour
{
    /// <summary>
    /// True from the frame the left button goes down until it is released; while it is set, Update
    /// calls onTouchMoved every frame.
    /// </summary>
    private bool isMouseDown;

    public GameObject btnBox;
    public GameObject btnBoxCover;
    public GameObject btnDecorationTie;
    public GameObject btnSticker;

    public GameObject btnNext;

    /// <summary>
    /// Each flag is set when its menu button is first tapped and is never cleared in this class, so
    /// each menu opens once per scene load. The flags decide which grids are tested for picks.
    /// </summary>
    private bool isBtnBoxSelected;
    private bool isBtnBoxCoverSelected;
    private bool isBtnDecorationTieSelected;
    private bool isBtnStickerSelected;

    /// <summary>
    /// Each option list is paired by index with its grid list: tapping grid entry i activates
    /// option i, so an option list must be at least as long as its grid list.
    /// </summary>
    public List<GameObject> listOfBoxes = new List<GameObject>();
    public List<GameObject> listOfGridBoxes = new List<GameObject>();
    public List<GameObject> listOfBoxCovers = new List<GameObject>();
    public List<GameObject> listOfGridBoxCovers = new List<GameObject>();
    public List<GameObject> listOfTies = new List<GameObject>();
    public List<GameObject> listOfGridTies = new List<GameObject>();
    public List<GameObject> listOfStickers = new List<GameObject>();
    public List<GameObject> listOfGridStickers = new List<GameObject>();

    /// <summary>
    /// Static so the chosen box's index and object outlive the reload into the next round; Escape
    /// resets boxSelection to 0.
    /// </summary>
    public static int boxSelection = 0;

    public static GameObject box = null;

    /// <summary>
    /// Counts rounds finished since leaving the main scene. It is incremented when a sticker is
    /// chosen, and only round 0 plays the intro voice line in Start.
    /// </summary>
    public static int countProcess = 0;

    /// <summary>
    /// World position of the packed item when the drag started, restored if the drag is released
    /// before reaching the drop target.
    /// </summary>
    private Vector3 savedPosition;

    /// <summary>
    /// chocolate1Selected means the packed item is being dragged; chocolate1Used means dragging is
    /// finished or not yet allowed. Both start true so no drag can happen until a box is chosen,
    /// which clears them.
    /// </summary>
    public bool chocolate1Selected = true;

    public bool chocolate1Used = true;

    void Start()
    {
		// Fixes the camera to a 3:2 aspect so the hard-coded world positions used below line up.
		Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.MiddleBottom);

		// Both branches start the conveyor after 0.1 s through Invoke, which looks the method up
		// by name, so the string must match it exactly.
		if (SelectionScene.chocolateSelection == 1) {
			if (countProcess == 0) {
				GameObject.Find ("time to pack the ice cream").GetComponent<AudioSource> ().Play ();
			}
			Invoke ("MoveChocolate", 0.1f);
		} else {
			if (countProcess == 0) {
				GameObject.Find ("time to pack the cupcake").GetComponent<AudioSource> ().Play ();
			}
			Invoke ("MoveCupCake", 0.1f);
		}
    }

	/// <summary>
	/// Chains three tweens: the cupcake rides to x -1.47 over 3 s, the needle rotates to 0 over 3
	/// s, then the packed cupcake moves to its table spot over 2 s. Only after the last one does it
	/// stop the machine sounds, freeze the moving lines, park the cupcake to the left and reveal
	/// the animated box button, so picking cannot start before packing ends.
	/// </summary>
	void MoveCupCake() {
		GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("cup-cake").transform.DOMoveX (-1.47f, 3f).OnComplete (() => {
			GameObject.Find ("machineSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("oven_tinSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("nidle-rotate").transform.DORotate (new Vector3 (0f, 0f, 0f), 3f).OnComplete (() => {
				GameObject.Find ("packeted-cupCake").transform.DOMove (new Vector3 (1.49f, -1.07f, 0f), 2f).OnComplete (() => {
					GameObject.Find ("nidle-rotate").transform.DORotate (new Vector3 (0f, 0f, 113f), 1f);
					GameObject.Find ("conveyer-beltSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("machineSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("oven_tinSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("line").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line2").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line3").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line4").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line5").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line6").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line7").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line8").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line9").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line10").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line11").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line12").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("line13").GetComponent<cloudMove> ().enabled = false;
					GameObject.Find ("cup-cake").transform.position = new Vector3 (-5.85f, -1.06f, 0f);
					btnBox.GetComponent<SpriteRenderer> ().enabled = true;
					btnBox.GetComponent<Animator> ().enabled = true;
				});
			});
		});
	}

    /// <summary>
    /// Same sequence as MoveCupCake for the chocolate, with its own target and parking positions.
    /// </summary>
    void MoveChocolate()
    {
        GameObject.Find("conveyer-beltSound").GetComponent<AudioSource>().Play();
       	GameObject.Find("cholate").transform.DOMoveX(-1.47f, 3f).OnComplete(()=> {
            GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
            GameObject.Find("oven_tinSound").GetComponent<AudioSource>().Play();
            GameObject.Find("nidle-rotate").transform.DORotate(new Vector3(0, 0, 0), 3f).OnComplete(()=> {
                GameObject.Find("packeted-chocolate1").transform.DOMove(new Vector3(1.47f, -1.78f, 0), 2f).OnComplete(()=> {
                    GameObject.Find("nidle-rotate").transform.DORotate(new Vector3(0, 0, 113), 1f);
                    GameObject.Find("conveyer-beltSound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("oven_tinSound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                    GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("line").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line2").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line3").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line4").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line5").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line6").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line7").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line8").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line9").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line10").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line11").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line12").GetComponent<cloudMove>().enabled = false;
                    GameObject.Find("line13").GetComponent<cloudMove>().enabled = false;
					GameObject.Find ("cholate").transform.position = new Vector3 (-5.89f, -1.61f, 0f);
					btnBox.GetComponent<SpriteRenderer>().enabled = true;
					btnBox.GetComponent<Animator> ().enabled = true;
                });
            });
        });
    }

    // Update is called once per frame
    void Update()
    {
		// Escape clears both statics before leaving, so a later visit starts again at round 0 with
		// the intro voice. bgSound is destroyed so its music does not carry into the main scene.
		if (Input.GetKey (KeyCode.Escape)) {
			countProcess = 0;
			boxSelection = 0;
			Application.LoadLevel ("MainScene");
			Destroy (GameObject.Find ("bgSound"));
			Debug.Log ("countProcess" + countProcess);
		}
		// Order matters: onTouchBegan runs before onTouchMoved in the same frame, so a drag that
		// begins on this press moves the item at once.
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
    /// Handles one press by testing the world-space touch point against every stage in turn, so a
    /// single tap can open a menu and also be tested against that menu's grid. The result is always
    /// true, and Update ignores it.
    /// </summary>
    bool onTouchBegan()
    {
		Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		// ScreenToWorldPoint keeps the camera's z; zeroing it lets Bounds.Contains match sprites
		// lying on the z = 0 plane.
		touchPos.z = 0;

		//selecting box first
		if (btnBox.GetComponent<SpriteRenderer>().bounds.Contains (touchPos) && !isBtnBoxSelected && btnBox.GetComponent<SpriteRenderer>().enabled) {
			isBtnBoxSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnBox.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("box-grid").transform.DOScale (1f, 0.3f).SetEase (Ease.InFlash);
		}

		if (isBtnBoxSelected) {
			// box selection
			for (int i = 0; i < listOfGridBoxes.Count; i++) {
				if (listOfGridBoxes [i].GetComponent<SpriteRenderer> ().bounds.Contains (touchPos)) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfBoxes.Count; j++) {
						listOfBoxes [j].SetActive (false);
					}
					listOfBoxes [i].SetActive (true);
					box = listOfBoxes[i];
					boxSelection = i;
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					// The grid closes 1 s after the pick. Each pick starts a new tween, so this
					// completion runs once per pick; the enabled check lets only the first run
					// show the hand hint and unlock the drag by clearing chocolate1Selected and
					// chocolate1Used.
					GameObject.Find ("box-grid").transform.DOScale (0f, 0.3f).SetDelay (1f).SetEase (Ease.OutFlash).OnComplete (() => {
						if (!btnBox.GetComponent<SpriteRenderer> ().enabled) return;
						btnBox.GetComponent<SpriteRenderer> ().enabled = false;
						GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
						// SetLoops(-1) repeats the hand movement until the drag pauses it.
						GameObject.Find ("indication-hand").transform.DOMove (new Vector3 (3.63f, -0.13f, 0f), 0.5f).SetLoops (-1);
						chocolate1Selected = false;
						chocolate1Used = false;
					});
				}
			}
		}


		// A drag can start only while the hand hint is visible and the item has not been placed.
		// Raising sortingOrder to 15 draws the item above the box while it is held.
		if (SelectionScene.chocolateSelection == 1) {
			if (GameObject.Find ("packeted-chocolate1").GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled && !chocolate1Used) {
				chocolate1Selected = true;
				GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
				savedPosition = GameObject.Find ("packeted-chocolate1").transform.position;
				GameObject.Find ("packeted-chocolate1").GetComponent<SpriteRenderer> ().sortingOrder = 15;
				GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
				// DOPause freezes the hand's looping tween so onTouchEnded can restart it from the
				// beginning with DORestart.
				GameObject.Find ("indication-hand").transform.DOPause ();
			}
		} else {
			if (GameObject.Find ("packeted-cupCake").GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled && !chocolate1Used) {
				chocolate1Selected = true;
				GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
				savedPosition = GameObject.Find ("packeted-cupCake").transform.position;
				GameObject.Find ("packeted-cupCake").GetComponent<SpriteRenderer> ().sortingOrder = 15;
				GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("indication-hand").transform.DOPause ();
			}
		}

		// btnBoxCover is enabled only after the packed item lands in the box, in onTouchMoved.
		if (btnBoxCover.GetComponent<SpriteRenderer>().bounds.Contains (touchPos) && !isBtnBoxCoverSelected && btnBoxCover.GetComponent<SpriteRenderer>().enabled) {
			isBtnBoxCoverSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnBoxCover.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("boxCover-grid").transform.DOScale (1f, 0.3f).SetEase (Ease.InFlash);
		}

		if (isBtnBoxSelected) {
			// Picking a cover hides all covers and shows the one at the tapped cell's index.
			for (int i = 0; i < listOfGridBoxCovers.Count; i++) {
				if (listOfGridBoxCovers [i].GetComponent<SpriteRenderer> ().bounds.Contains (touchPos)) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfBoxCovers.Count; j++) {
						listOfBoxCovers [j].SetActive (false);
					}
					listOfBoxCovers [i].SetActive (true);
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					// As with the box grid, the enabled check limits the tie button reveal and the
					// voice line to the first completed close.
					GameObject.Find ("boxCover-grid").transform.DOScale (0f, 0.3f).SetDelay (1f).SetEase (Ease.OutFlash).OnComplete (() => {
						if (!btnBoxCover.GetComponent<SpriteRenderer> ().enabled) return;
						btnBoxCover.GetComponent<SpriteRenderer> ().enabled = false;
						btnDecorationTie.GetComponent<SpriteRenderer> ().enabled = true;
						GameObject.Find ("lets decorate the packing").GetComponent<AudioSource> ().Play ();
					});
				}
			}
		}

		if (btnDecorationTie.GetComponent<SpriteRenderer>().bounds.Contains (touchPos) && !isBtnDecorationTieSelected && btnDecorationTie.GetComponent<SpriteRenderer>().enabled) {
			isBtnDecorationTieSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnDecorationTie.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("tie-grid").transform.DOScale (1f, 0.3f).SetEase (Ease.InFlash);
		}

		if (isBtnDecorationTieSelected) {
			for (int i = 0; i < listOfGridTies.Count; i++) {
				if (listOfGridTies [i].GetComponent<SpriteRenderer> ().bounds.Contains (touchPos)) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfTies.Count; j++) {
						listOfTies [j].SetActive (false);
					}
					listOfTies [i].SetActive (true);
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					// This completion hides the tie button and shows the sticker button each time
					// it runs.
					GameObject.Find ("tie-grid").transform.DOScale (0f, 0.3f).SetDelay (1f).SetEase (Ease.OutFlash).OnComplete (() => {
						btnDecorationTie.GetComponent<SpriteRenderer> ().enabled = false;
						btnSticker.GetComponent<SpriteRenderer> ().enabled = true;
					});
				}
			}
		}

		if (btnSticker.GetComponent<SpriteRenderer>().bounds.Contains (touchPos) && !isBtnStickerSelected && btnSticker.GetComponent<SpriteRenderer>().enabled) {
			isBtnStickerSelected = true;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			btnSticker.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("sticker-grid").transform.DOScale (1f, 0.3f).SetEase (Ease.InFlash);
		}

		if (isBtnStickerSelected) {
			for (int i = 0; i < listOfGridStickers.Count; i++) {
				if (listOfGridStickers [i].GetComponent<SpriteRenderer> ().bounds.Contains (touchPos)) {
					GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
					for (int j = 0; j < listOfStickers.Count; j++) {
						listOfStickers [j].SetActive (false);
					}
					listOfStickers [i].SetActive (true);
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					// Closing the sticker grid ends the round: every option object slides to x
					// 6.11 over 1 s, and countProcess is incremented at once, before those slides
					// finish.
					GameObject.Find ("sticker-grid").transform.DOScale (0f, 0.3f).SetDelay (1f).SetEase (Ease.OutFlash).OnComplete (() => {
						if (!btnSticker.GetComponent<SpriteRenderer> ().enabled) return;
						btnSticker.GetComponent<SpriteRenderer> ().enabled = false;
						for (int j = 0; j < listOfBoxes.Count; j++) {
							listOfBoxes [j].transform.DOMoveX (6.11f, 1f);
						}
						for (int j = 0; j < listOfBoxCovers.Count; j++) {
							listOfBoxCovers [j].transform.DOMoveX (6.11f, 1f);
						}
						for (int j = 0; j < listOfStickers.Count; j++) {
							listOfStickers [j].transform.DOMoveX (6.11f, 1f);
						}
						for (int j = 0; j < listOfTies.Count; j++) {
							// Each tie's slide completion reads countProcess after the increment
							// below. For example, the first round takes it from 0 to 1, and 1 < 3
							// reloads Scene8; the third round makes it 3, so btnNext is shown
							// instead.
							listOfTies [j].transform.DOMoveX (6.11f, 1f).OnComplete (() => {
								if (countProcess < 3) {
									SceneManager.LoadScene ("Scene8");
								} else {
									btnNext.GetComponent<SpriteRenderer> ().enabled = true;
								}
							});
						}
						countProcess++;
						Debug.Log ("countProcess" + countProcess);
					});
				}
			}
		}

		// The Animator check makes the next button fire once, because the first tap disables it.
		// The 1.5 s Invoke leaves time for the click sound before LastScene loads.
		if (btnNext.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && btnNext.GetComponent<SpriteRenderer> ().enabled && btnNext.GetComponent<Animator> ().enabled) {
			btnNext.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
			Invoke ("goToNextScene", 1.5f);
		}

		return true;
	}

    void goToNextScene()
	{
		SceneManager.LoadScene ("LastScene");
	}

	/// <summary>
	/// Called every frame while the button is held. While a drag is active the item follows the
	/// touch point, and it is dropped as soon as its sprite bounds contain indication-hand2's
	/// position.
	/// </summary>
	void onTouchMoved()
	{
		Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		touchPos.z = 0;
		if (SelectionScene.chocolateSelection == 1) {
			if (chocolate1Selected && !chocolate1Used) {
				GameObject.Find ("packeted-chocolate1").transform.position = touchPos;
				if (GameObject.Find ("packeted-chocolate1").GetComponent<SpriteRenderer> ().bounds.Contains (GameObject.Find ("indication-hand2").transform.position)) {
					// Marking the item used first stops later frames from moving it and makes
					// onTouchEnded skip the snap-back.
					chocolate1Used = true;
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("packeted-chocolate1").GetComponent<SpriteRenderer> ().sortingOrder = 10;
					// Snaps the item to the drop spot, then shrinks it to 0.7 over 0.3 s after a
					// 0.3 s delay while it slides down to y -1.31. Only when the slide finishes is
					// it parked aside and the box cover button revealed.
					GameObject.Find ("packeted-chocolate1").transform.position = new Vector3 (3.61f, 0.03f, 0f);
					GameObject.Find ("packeted-chocolate1").transform.DOScale (0.7f, 0.3f).SetDelay (0.3f);
					GameObject.Find ("packeted-chocolate1").transform.DOMoveY (-1.31f, 0.5f).SetDelay (0.1f).OnComplete (() => {
						GameObject.Find ("packeted-chocolate1").transform.position = new Vector3 (-1.54f, -1.31f, 0f);
						btnBoxCover.GetComponent<SpriteRenderer> ().enabled = true;
					});
				}
				}
			} else {
			if (chocolate1Selected && !chocolate1Used) {
				GameObject.Find ("packeted-cupCake").transform.position = touchPos;
				if (GameObject.Find ("packeted-cupCake").GetComponent<SpriteRenderer> ().bounds.Contains (GameObject.Find ("indication-hand2").transform.position)) {
					chocolate1Used = true;
					GameObject.Find ("Gud (1)").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("packeted-cupCake").GetComponent<SpriteRenderer> ().sortingOrder = 10;
					GameObject.Find ("packeted-cupCake").transform.position = new Vector3 (3.61f, 0.03f, 0f);
					// The cupcake shrinks to 0.3 rather than 0.7 and is parked at y -0.92.
					GameObject.Find ("packeted-cupCake").transform.DOScale (0.3f, 0.3f).SetDelay (0.3f);
					GameObject.Find ("packeted-cupCake").transform.DOMoveY (-1.31f, 0.5f).SetDelay (0.1f).OnComplete (() => {
						GameObject.Find ("packeted-cupCake").transform.position = new Vector3 (-1.54f, -0.92f, 0f);
						btnBoxCover.GetComponent<SpriteRenderer> ().enabled = true;
					});
				}
				}
			}
	}

    /// <summary>
    /// Runs on release. If a drag is still active, the item returns to savedPosition at
    /// sortingOrder 10, and the hand hint reappears and restarts its loop so the player can try
    /// again.
    /// </summary>
    void onTouchEnded()
	{
		Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		touchPos.z = 0;
		if (SelectionScene.chocolateSelection == 1) {
			if (chocolate1Selected && !chocolate1Used) {
				chocolate1Selected = false;
				GameObject.Find ("packeted-chocolate1").transform.position = savedPosition;
				GameObject.Find ("packeted-chocolate1").GetComponent<SpriteRenderer> ().sortingOrder = 10;
				GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indication-hand").transform.DORestart (true);
			}
		} else {
			if (chocolate1Selected && !chocolate1Used) {
				chocolate1Selected = false;
				GameObject.Find ("packeted-cupCake").transform.position = savedPosition;
				GameObject.Find ("packeted-cupCake").GetComponent<SpriteRenderer> ().sortingOrder = 10;
				GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indication-hand").transform.DORestart (true);
			}
		}
	}
}
