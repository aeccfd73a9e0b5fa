using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System;

public class Scene2 : MonoBehaviour {
	private bool isMouseDown;
    public GameObject milkJar1;
    public GameObject milkJar2;
    public GameObject btnMachine;
    public GameObject machine;
    public GameObject btnClick;
    public GameObject btnNext;

    private bool isBtnEnabled;
    public bool machinePicked;
    public bool machinePlaced;
    public int countProcess;

    private Vector3 savedPosition;
    /// <summary>
    /// These start true so the click button and the jar stay inactive. showClickBtn clears the
    /// first two, and the machine's exit callback clears the jar flags.
    /// </summary>
    private bool isBtnClicked = true;
    private bool isClikingProcessComplete = true;
    public bool milkJar1Selected = true;
    public bool milkJar1Used= true;

    void Start () {
        // The aspect ratio stays fixed at 1.5 whatever the screen shape.
        Camera.main.aspect = 1.5f;         

        milkJar1.transform.DOMoveX (-1.184f, 1f).SetEase (Ease.OutBack).OnComplete(() =>{
            GameObject.Find ("cowSound").GetComponent<AudioSource> ().Play ();
        });
    }

	// Evaluation of every frame 
	void Update () {
        // Detects key on keayboard
        if (Input.GetKey (KeyCode.Escape)) {
            // This runs on every frame that Escape is held.
            Application.LoadLevel ("MainScene");
            Destroy (GameObject.Find ("bgSound"));
        }
       
        // The fan turns 3 degrees every frame, so its speed follows the frame rate.
        GameObject.Find ("bg-fan").transform.rotation=Quaternion.Euler(GameObject.Find ("bg-fan").transform.rotation.eulerAngles.x,GameObject.Find ("bg-fan").transform.rotation.eulerAngles.y,GameObject.Find ("bg-fan").transform.rotation.eulerAngles.z-3);

        // Detects if the left click is pressed down
        if (Input.GetMouseButtonDown (0)) {
            isMouseDown = true;
            onTouchBegan ();
            
        }

        // Detects if the mouse is moving while the left click is down 
		if (isMouseDown) {
			onTouchMoved ();
		}

        // Detects if the left click is released 
        if (Input.GetMouseButtonUp (0)) {
            isMouseDown = false;
            onTouchEnded ();
            
        }
	}

    // functions that is executed when left click is presseed
    bool onTouchBegan(){
        // stores location of the mouse click
        Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        // The z from ScreenToWorldPoint is replaced with 0 so that 2D sprite bounds can contain
        // the point.
        touchPos.z=0;

        // check if the mouse click is on the machine button
        if (btnMachine.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && !isBtnEnabled) {
            isBtnEnabled = true;
            GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
            btnMachine.GetComponent<Animator> ().enabled = false;
            btnMachine.GetComponent<SpriteRenderer> ().enabled = false;
            machine.transform.DOMoveX (-2.88f, 1f);
        }

        // check if the mouse click is on the machine
        if (machine.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && !machinePlaced) {
            machinePicked = true;
            GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
            // The machine and the jar share this saved position. A release before placement moves
            // the dragged object back here.
            savedPosition = machine.transform.position;
            GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
        }

        // check if the mouse click is on the button to start the process of a cow getting milk
        if (btnClick.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && !isClikingProcessComplete) {
            // The button is hidden for 0.5 seconds after each click until hideMilkLayer shows it
            // again, so clicks made during that time are ignored.
            if (btnClick.GetComponent<SpriteRenderer> ().enabled) {
                isBtnClicked = true;
                GameObject.Find ("sip-sound").GetComponent<AudioSource> ().Play ();
                btnClick.GetComponent<SpriteRenderer> ().enabled = false;
            }
        }

        // check if the mouse click is on the milk jar
        if (milkJar1.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && !milkJar1Used) {
            milkJar1Selected = true;
            GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
            savedPosition = milkJar1.transform.position;
            GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
            GameObject.Find ("indication-hand2").GetComponent<SpriteRenderer> ().enabled = true;
        }

        // Requiring the Animator and then disabling it means a second click cannot schedule
        // goToNextScene again. The sprite is only shown after both jars have left.
        if (btnNext.GetComponent<SpriteRenderer> ().bounds.Contains (touchPos) && btnNext.GetComponent<SpriteRenderer> ().enabled && btnNext.GetComponent<Animator> ().enabled) {
            GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
            btnNext.GetComponent<Animator> ().enabled = false;
            Invoke ("goToNextScene", 1.5f);
        }
    
        return true;
    }

    void goToNextScene(){
        SceneManager.LoadScene ("Scene3");
    }

    // functions executed when the cursor is moving or the left click is held down while moving
    void onTouchMoved(){
        // stores location of the mouse click
        Vector3 currentPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        currentPos.z = 0;

        // checks if the machine is picked
        if (machinePicked && !machinePlaced) {
            machine.transform.position = currentPos;

            // checks if the machine is placed at the right position
            if (GameObject.Find ("pipe-front").GetComponent<SpriteRenderer> ().bounds.Contains (GameObject.Find ("indication-hand").transform.position) && GameObject.Find ("indication-hand").GetComponent<SpriteRenderer>().enabled) {
                machinePlaced = true;
                GameObject.Find ("cowSound").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
                machine.transform.position = new Vector3 (0.37f, -1.4f, 0);
                Invoke ("showClickBtn", 1);
            }
        }

        // checks if the milk jar is selected
        if (milkJar1Selected && !milkJar1Used) {
            milkJar1.transform.position = currentPos;

            // checks if the jar is placed at the right position
            if (milkJar1.GetComponent<SpriteRenderer> ().bounds.Contains (GameObject.Find ("indication-hand2").transform.position)) {
                milkJar1Used = true;
                GameObject.Find ("indication-hand2").GetComponent<SpriteRenderer> ().enabled = false;
                milkJar1.transform.position = new Vector3 (-1.86f, -0.2f, 0);
                // The jar background is drawn at order 3 during the pour and raised to 5 in
                // stopMilkFlow.
                GameObject.Find ("jar-milk-bg").GetComponent<SpriteRenderer> ().sortingOrder = 3;
                // The jar tips to 80 degrees. Then milk-on-jar shrinks to zero while milk-layer2
                // fills over 3 seconds. stopMilkFlow runs 4.5 seconds later, before the jar starts
                // rotating back after its 5 second delay, so the pour stops before the jar is
                // upright.
                milkJar1.transform.DORotate (new Vector3 (0, 0, 80), 1f, RotateMode.Fast).OnComplete (() => {   
                    GameObject.Find ("milk-on-jar").transform.DOScale (0f, 1f).OnComplete (() => {
                        GameObject.Find ("pourSound").GetComponent<AudioSource> ().Play (); 
                    });
                    GameObject.Find ("milk-layer2").transform.DOScale (1f, 3f).OnComplete (() => {

                        Invoke("stopMilkFlow",4.5f);
                        milkJar1.transform.DORotate (new Vector3 (0, 0, 0f), 1f, RotateMode.Fast).SetDelay (5f).OnComplete (() => {
                            milkJar1.transform.DOMoveX (-7f, 1f).OnComplete (() => {
                                milkJar2.transform.DOMoveX (-7f, 1f).OnComplete (() => {
                                    btnNext.GetComponent<SpriteRenderer> ().enabled = true;
                                });
                            });
                        });
                    });

                });
            }
                                                   
        }
    }

    // display clik btn to get process of a cow producing milk
    void showClickBtn(){
        btnClick.GetComponent<SpriteRenderer> ().enabled = true;
        // This opens the clicking phase, which releases handle in onTouchEnded.
        isBtnClicked = false;
        isClikingProcessComplete = false;
    }

    // if process of flowing out of milk is completed
    void stopMilkFlow(){
        GameObject.Find ("pourSound").GetComponent<AudioSource> ().Stop ();
        GameObject.Find ("milk-layer2").GetComponent<SpriteRenderer> ().enabled = false;
        GameObject.Find ("jar-milk-bg").GetComponent<SpriteRenderer> ().sortingOrder = 5;

        GameObject.Find ("Gud (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
    }

    // to hide the flowing out milk from the machine
    void hideMilkLayer(){
        GameObject.Find ("milk-layer").GetComponent<SpriteRenderer> ().enabled = false;
        btnClick.GetComponent<SpriteRenderer> ().enabled = true;
    }

    // functions executed when the left click is released
    void onTouchEnded(){
        // stores location of the mouse click
        Vector3 currentPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        currentPos.z=0;

        // checks if the machine is picked
        if (machinePicked && !machinePlaced) {
            // Releasing the machine before it reaches the pipe sends it back and hides the hint.
            machinePicked = false;
            machine.transform.position = savedPosition;
            GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = false;
        }

        // checks if the button to get process of a cow producing milk is clicked
        if (isBtnClicked && !isClikingProcessComplete) {
            isBtnClicked = false;
            // Each release after a button click counts once. Clicks one to eleven show the milk
            // layer, and clicks eight to eleven also grow milk-on-jar to 0.3, 0.6, 0.8 and 0.9.
            // The twelfth click, with countProcess already at 11, ends the clicking phase instead.
            if (countProcess < 11) {
                countProcess++;
                if (countProcess == 8) {
                    GameObject.Find ("milk-on-jar").transform.DOScale (0.3f, 0.3f);
                } else if (countProcess == 9) {
                    GameObject.Find ("milk-on-jar").transform.DOScale (0.6f, 0.3f);
                } else if (countProcess == 10) {
                    GameObject.Find ("milk-on-jar").transform.DOScale (0.8f, 0.3f);
                } else if (countProcess == 11) {
                    GameObject.Find ("milk-on-jar").transform.DOScale (0.9f, 0.3f);
                }
                Debug.Log ("countProcess"+countProcess);
                GameObject.Find ("milk-layer").GetComponent<SpriteRenderer> ().enabled = true;
                Invoke ("hideMilkLayer", 0.5f);
            } else
                isClikingProcessComplete = true;
            
            // if process of cow producing milk is completed
            if (isClikingProcessComplete) {
                GameObject.Find ("sparkleSound").GetComponent<AudioSource> ().Play ();
                GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
                machine.transform.DOMoveX (-7f, 1f).SetDelay (1f).OnComplete(() => {
                    // set up prepare for the next jar
                    GameObject.Find ("indication-hand").transform.position = new Vector3 (-0.42f, -1.07f, 0);
                    milkJar2.transform.DOMoveX (-3.35f, 1f).OnComplete (() => {
                        // Clearing both flags is what first lets the jar be dragged.
                        milkJar1Selected = false;
                        milkJar1Used = false;
                        GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
                    });
                });
            }

        }
      
        // checks if the milk jar is picked
        if (milkJar1Selected && !milkJar1Used) {
            // Releasing the jar before it is placed sends it back and brings the first hint back.
            milkJar1Selected = false;
            milkJar1.transform.position = savedPosition;
            GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled = true;
            GameObject.Find ("indication-hand2").GetComponent<SpriteRenderer> ().enabled = false;
        }
    }



}
