/*
 * Runs a drag-and-drop farming sequence in one Unity scene, unlocking one step at a time. The
 * steps are: dig eight plot holes, sow four seed packets, dig hole1ForTubwell and hole2ForTubwell,
 * stack three stone layers and a slide, work mud with the trowel, stack twelve wood pieces and
 * drop the pail. A long tween chain then reveals the water sprites, grows the plants and lets the
 * player tap three trees to harvest them before btnNext loads Scene2. Update turns mouse input
 * into onTouchBegan (grab and remember the position), onTouchMoved (follow the pointer and test
 * for a drop) and onTouchEnded (put an unfinished drag back). Progress is held in paired
 * Selected/Used or Picked/Placed flags; a pair set to true locks an item, and DOTween completion
 * callbacks clear both to unlock the next one. The scene object named indication-hand is shared by
 * every step, as the visible hint and as the drop point for many drops, and several checks only
 * pass while it is visible.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// Every scene object apart from the inspector fields is looked up by name through GameObject.Find
/// each time it is used. Find only returns active objects, so if one of these names is renamed or
/// deactivated, the lookup returns null and the GetComponent or transform call after it throws.
/// </summary>
public class Scene1 : MonoBehaviour
{
    /// <summary>
    /// True from the frame the left button goes down until the frame it comes up. While it is true,
    /// Update calls onTouchMoved every frame, including the press frame and the release frame.
    /// </summary>
    private bool isMouseDown = false;

    /// <summary>
    /// shoval is the object that follows the pointer. The dig tests in onTouchMoved use
    /// shovalFront's sprite bounds against each hole's position, so only that part of the tool has
    /// to reach a hole.
    /// </summary>
    public GameObject shoval,shovalFront;
    /// <summary>
    /// The four packets are unlocked one after another in the order strawbery, dates, apple, weat.
    /// Each unlock runs from the completion callback of the previous packet's exit tween, and the
    /// first runs once shoval leaves after the eighth hole.
    /// </summary>
    public GameObject seedPacketForStrawbery, seedPacketForDates, seedPacketForApple, seedPacketForWeat;
    /// <summary>
    /// Grabbed through its own sprite bounds, but its dig tests in onTouchMoved use the scene
    /// object shovel2-front. It slides in after the weat packet chain moves bg.
    /// </summary>
    public GameObject shovalForDigging;
    /// <summary>
    /// Each layer slides to x = 2.85 once the previous step finishes. Its drop counts when its
    /// sprite bounds contain hole2ForTubwell's position while indication-hand is visible.
    /// </summary>
    public GameObject stoneLayer1, stoneLayer2, stoneLayer3;
    /// <summary>
    /// slide is dropped onto indication-hand's position after the third stone layer. trowel is
    /// unlocked when cement-tray finishes sliding in after the slide is placed.
    /// </summary>
    public GameObject slide,trowel;
    /// <summary>
    /// Only one piece at a time has its Animator enabled, and onTouchBegan treats Animator.enabled
    /// as "this piece may be grabbed". The trowel chain enables wood1, and each placed piece
    /// enables the next one.
    /// </summary>
    public GameObject wood1, wood2, wood3, wood4, wood5, wood6, wood7, wood8, wood9, wood10, wood11, wood12;
    /// <summary>
    /// Unlocked when wood12 is placed. From then on it pulses in an endless scale loop until it is
    /// grabbed.
    /// </summary>
    public GameObject pail;

    /// <summary>
    /// Selected means the item is being dragged right now. Used means its step is finished, so
    /// onTouchBegan won't grab it and onTouchEnded won't put it back. These four start false, so
    /// shoval can be grabbed from the first frame.
    /// </summary>
    public bool shovalSelected = false;
    public bool shovalUsed = false;
    public bool shoval2Selected = false;
    public bool shoval2Used = false;

    /// <summary>
    /// Placed starts false, so a stone layer can be grabbed whenever the press lands on its sprite.
    /// onTouchMoved accepts its drop only while indication-hand is visible, and otherwise
    /// onTouchEnded returns it.
    /// </summary>
    public bool stoneLayer1Picked = false;
    public bool stoneLayer1Placed = false;
    public bool stoneLayer2Picked = false;
    public bool stoneLayer2Placed = false;
    public bool stoneLayer3Picked = false;
    public bool stoneLayer3Placed = false;

    /// <summary>
    /// slidePicked and slidePlaced follow the same rule as the stone layers: no lock before the
    /// slide step, and a drop counts only while the hint is visible.
    /// </summary>
    public bool slidePicked = false;
    public bool slidePlaced = false;
    /// <summary>
    /// Set the first time the dragged trowel's bounds reach mid-diginf. The trowel's drop test
    /// needs it, so the trowel must touch mid-diginf before its drop can count.
    /// </summary>
    public bool mudPicked = false;
    /// <summary>
    /// Holes 1 to 8 are dug with shoval and holes 9 and 10 with shovalForDigging. Each test needs
    /// the previous flag true and its own flag false, which forces the order and stops a hole from
    /// being dug twice.
    /// </summary>
    public bool hole1Created = false;
    public bool hole2Created = false;
    public bool hole3Created = false;
    public bool hole4Created = false;
    public bool hole5Created = false;
    public bool hole6Created = false;
    public bool hole7Created = false;
    public bool hole8Created = false;
    public bool hole9Created = false;
    public bool hole10Created = false;

    /// <summary>
    /// Chooses which tree the next accepted tap on indicationForFruits harvests: 0 strawbery, 1
    /// date, 2 apple. Each accepted tap adds one, so at 3 no branch in onTouchBegan matches and
    /// further taps do nothing.
    /// </summary>
    public int countFruitProcess = 0;

    /// <summary>
    /// These pairs start as true/true, which locks the item: onTouchBegan needs Used false to
    /// select it, and onTouchMoved needs Used false to drag it. A completion callback later sets
    /// both to false to unlock it.
    /// </summary>
    public bool strawberyPacketSelected=true;
    public bool strawberyPacketUsed = true;
    public bool datesPacketSelected = true;
    public bool datesPacketUsed = true;
    public bool applePacketSelected = true;
    public bool applePacketUsed = true;
    public bool weatPacketSelected = true;
    public bool weatPacketUsed = true;
    public bool trowelSelected = true;
    public bool trowelUsed = true;

    /// <summary>
    /// Same locking as the packets. Each piece stays locked until the previous step clears its
    /// pair, and the pail is cleared when wood12 is placed.
    /// </summary>
    public bool wood1Selected = true, wood2Selected = true, wood3Selected = true, wood4Selected = true, wood5Selected = true, wood6Selected = true,
        wood7Selected = true, wood8Selected = true, wood9Selected = true, wood10Selected = true, wood11Selected = true, wood12Selected = true, pailSelected=true;
    public bool wood1Used = true, wood2Used = true, wood3Used = true, wood4Used = true, wood5Used = true, wood6Used = true, wood7Used = true, wood8Used = true,
        wood9Used = true, wood10Used = true, wood11Used = true, wood12Used = true, pailUsed = true;

    /// <summary>
    /// Its sprite and Animator are both enabled only when therashar-machine finishes its 20 s move
    /// in moveApples. onTouchBegan accepts a tap only while both are on.
    /// </summary>
    public GameObject btnNext;

    /// <summary>
    /// A single field shared by every draggable item. Each matching branch of onTouchBegan
    /// overwrites it, so it holds the press-time position of the last object matched, and
    /// onTouchEnded snaps whatever is still selected back to it.
    /// </summary>
    private Vector3 savedPosition;

    /// <summary>
    /// Sets the camera aspect and starts the opening tweens. The first dig can't succeed until the
    /// shoval slide-in completes and shows the hint.
    /// </summary>
    void Start()
    {
        // Forces a 3:2 aspect, so the width of the view in world units doesn't follow the window's
        // shape.
        Camera.main.aspect = 1.5f;
        // Slides shoval to x = -1.69 over 1 s. Only then is indication-hand made visible, and
        // hole1 needs that before it can be dug.
        shoval.transform.DOMoveX(-1.69f, 1f).OnComplete(delegate ()
        {
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
            // SetLoops(-1) with DOTween's default restart loop grows the hand to 0.8 over 0.5 s,
            // snaps it back and repeats for the rest of the scene, wherever the hand is later
            // moved.
            GameObject.Find("indication-hand").transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.5f).SetLoops(-1);
        });
        // Endless restart loop: the cutter turns to -35 degrees over 0.3 s, jumps back and turns
        // again.
        GameObject.Find("therasharCutter").transform.DORotate(new Vector3(0, 0, -35), 0.3f).SetLoops(-1);
    }

    /// <summary>
    /// Spins the wheel sprites, handles Escape, then routes the mouse button into the three touch
    /// handlers.
    /// </summary>
    void Update()
    {
        // Adds 3 degrees about Z to the current Euler angles every frame. The speed therefore
        // follows the frame rate: 3 × 60 = 180 degrees per second at 60 fps.
        GameObject.Find("front-tyre").transform.rotation = Quaternion.Euler(GameObject.Find("front-tyre").transform.rotation.eulerAngles.x, GameObject.Find("front-tyre").transform.rotation.eulerAngles.y, GameObject.Find("front-tyre").transform.rotation.eulerAngles.z + 3);
        GameObject.Find("back-tyre").transform.rotation = Quaternion.Euler(GameObject.Find("back-tyre").transform.rotation.eulerAngles.x, GameObject.Find("back-tyre").transform.rotation.eulerAngles.y, GameObject.Find("back-tyre").transform.rotation.eulerAngles.z + 3);

        GameObject.Find("trollyFrontTyre").transform.rotation = Quaternion.Euler(GameObject.Find("trollyFrontTyre").transform.rotation.eulerAngles.x, GameObject.Find("trollyFrontTyre").transform.rotation.eulerAngles.y, GameObject.Find("trollyFrontTyre").transform.rotation.eulerAngles.z + 3);
        GameObject.Find("trollyBackTyre").transform.rotation = Quaternion.Euler(GameObject.Find("trollyBackTyre").transform.rotation.eulerAngles.x, GameObject.Find("trollyBackTyre").transform.rotation.eulerAngles.y, GameObject.Find("trollyBackTyre").transform.rotation.eulerAngles.z + 3);
        GameObject.Find("wheel").transform.rotation = Quaternion.Euler(GameObject.Find("wheel").transform.rotation.eulerAngles.x, GameObject.Find("wheel").transform.rotation.eulerAngles.y, GameObject.Find("wheel").transform.rotation.eulerAngles.z + 3);
        // GetKey is true on every frame the key is held, not only the first one.
        if (Input.GetKey(KeyCode.Escape))
        {
            // LoadScene in single mode only takes effect later in the frame, so the lookup of
            // bgSound on the next line still runs against the objects of this scene.
            SceneManager.LoadScene("MainScene");
            Destroy(GameObject.Find("bgSound"));
        }
        // Order matters here. On the press frame isMouseDown is set before the move check, so
        // onTouchMoved also runs that frame. On the release frame onTouchMoved runs once more
        // before onTouchEnded, so a drop reached on that frame is marked Used before the put-back
        // check.
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }

        if (isMouseDown)
        {
            onTouchMoved();
        }

        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
    }

    /// <summary>
    /// Hit-tests the press point against each unlocked item's sprite bounds and marks what was
    /// grabbed. It also handles the fruit-tap steps and btnNext. It always returns true.
    /// </summary>
    bool onTouchBegan()
    {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // ScreenToWorldPoint with the mouse position's z of 0 gives a point on the camera's own z
        // plane. The sprites' bounds have almost no depth, so without zeroing z no Contains test
        // would pass.
        worldPos.z = 0;
        // These checks are separate ifs, not else-ifs. A press over several unlocked sprites
        // selects all of them, and savedPosition keeps the last one's position.
        if (shoval.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !shovalUsed)
        {
            shovalSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            // Recorded so onTouchEnded can return the shoval here if the drag ends before all
            // eight holes are dug.
            savedPosition = shoval.transform.position;
        }
        // Passes only after the shoval chain has cleared strawberyPacketUsed. Until then the
        // initial true value blocks it.
        if (seedPacketForStrawbery.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !strawberyPacketUsed)
        {
            strawberyPacketSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = seedPacketForStrawbery.transform.position;
        }
        if (seedPacketForDates.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !datesPacketUsed)
        {
            datesPacketSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = seedPacketForDates.transform.position;
        }
        if (seedPacketForApple.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !applePacketUsed)
        {
            applePacketSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = seedPacketForApple.transform.position;
        }
        if (seedPacketForWeat.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !weatPacketUsed)
        {
            weatPacketSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = seedPacketForWeat.transform.position;
        }
        // Gated only by shoval2Used, which starts false. Grabbing it does nothing useful until the
        // hint is visible, because both of its dig tests need the hint.
        if (shovalForDigging.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !shoval2Used)
        {
            shoval2Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = shovalForDigging.transform.position;
        }

        // Gated only by stoneLayer1Placed. The layer can be grabbed before it slides in, but its
        // drop needs the hint, which is shown only when the slide-in completes.
        if (stoneLayer1.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !stoneLayer1Placed)
        {
            stoneLayer1Picked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = stoneLayer1.transform.position;
        }

        if (stoneLayer2.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !stoneLayer2Placed)
        {
            stoneLayer2Picked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = stoneLayer2.transform.position;
        }

        if (stoneLayer3.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !stoneLayer3Placed)
        {
            stoneLayer3Picked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = stoneLayer3.transform.position;
        }
        // Like the stone layers, the slide is gated only by its Placed flag.
        if (slide.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !slidePlaced)
        {
            slidePicked = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = slide.transform.position;
        }
        // trowelUsed stays true until cement-tray finishes sliding in after the slide is placed.
        if (trowel.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !trowelUsed)
        {
            trowelSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            savedPosition = trowel.transform.position;
        }
        // There are three gates. Used must be false, and Animator.enabled must be true, which
        // marks the piece as next in line and is true again after a release. The press must also
        // hit the sprite.
        if (wood1.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood1Used && wood1.GetComponent<Animator>().enabled==true)
        {
            wood1Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            // Disabling the Animator stops it from driving the piece while it is dragged, and it
            // also makes the availability test above fail until onTouchEnded enables it again.
            wood1.GetComponent<Animator>().enabled = false;
            // The trowel chain resets every piece to sorting order 10, so 11 draws the dragged
            // piece above the rest.
            wood1.GetComponent<SpriteRenderer>().sortingOrder = 11;
            savedPosition = wood1.transform.position;
            // wood1 and wood2 are turned flat over 0.1 s while dragged. onTouchEnded turns them
            // back to 90 degrees if they are released without being placed.
            wood1.transform.DORotate(new Vector3(0, 0, 0), 0.1f);
            // For wood1 to wood7 this position is also the drop point: onTouchMoved places the
            // piece once its bounds contain the hand's position, so each piece's drop point is set
            // here when it is grabbed.
            GameObject.Find("indication-hand").transform.position = new Vector3(2.5f, -0.21f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood2.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood2Used && wood2.GetComponent<Animator>().enabled == true)
        {
            wood2Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood2.GetComponent<Animator>().enabled = false;
            savedPosition = wood2.transform.position;
            wood2.GetComponent<SpriteRenderer>().sortingOrder = 15;
            wood2.transform.DORotate(new Vector3(0, 0, 0), 0.1f);
            GameObject.Find("indication-hand").transform.position = new Vector3(2.87f, -0.63f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Unlike wood1 and wood2, this piece and the ones after it are not rotated on grab.
        if (wood3.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood3Used && wood3.GetComponent<Animator>().enabled == true)
        {
            wood3Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood3.GetComponent<Animator>().enabled = false;
            wood3.GetComponent<SpriteRenderer>().sortingOrder = 16;
            
            savedPosition = wood3.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(2.63f, 0.28f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood4.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood4Used && wood4.GetComponent<Animator>().enabled == true)
        {
            wood4Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood4.GetComponent<Animator>().enabled = false;
            wood4.GetComponent<SpriteRenderer>().sortingOrder = 16;
            
            savedPosition = wood4.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(3.41f, 1.06f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood5.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood5Used && wood5.GetComponent<Animator>().enabled == true)
        {
            wood5Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood5.GetComponent<Animator>().enabled = false;
            wood5.GetComponent<SpriteRenderer>().sortingOrder = 18;
            
            savedPosition = wood5.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(3.69f, 1.04f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
            // The hand is lifted to sorting order 20 here, so it draws above pieces raised to 18.
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().sortingOrder = 20;
        }
        if (wood6.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood6Used && wood6.GetComponent<Animator>().enabled == true)
        {
            wood6Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood6.GetComponent<Animator>().enabled = false;
            wood6.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood6.transform.position;

            // Same point as wood5. The pair are dropped at one spot and differ only in the local
            // position they snap to.
            GameObject.Find("indication-hand").transform.position = new Vector3(3.69f, 1.04f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood7.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood7Used && wood7.GetComponent<Animator>().enabled == true)
        {
            wood7Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood7.GetComponent<Animator>().enabled = false;
            wood7.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood7.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(2.15f, 1.15f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;

        }
        if (wood8.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood8Used && wood8.GetComponent<Animator>().enabled == true)
        {
            wood8Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood8.GetComponent<Animator>().enabled = false;
            wood8.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood8.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(1.84f, 1.03f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;

        }
        if (wood9.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood9Used && wood9.GetComponent<Animator>().enabled == true)
        {
            wood9Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood9.GetComponent<Animator>().enabled = false;
            wood9.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood9.transform.position;
            // wood8 to wood11 all move the hand to the same point. Their drop tests in
            // onTouchMoved use an earlier piece's position instead of the hand.
            GameObject.Find("indication-hand").transform.position = new Vector3(1.84f, 1.03f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood10.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood10Used && wood10.GetComponent<Animator>().enabled == true)
        {
            wood10Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood10.GetComponent<Animator>().enabled = false;
            wood10.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood10.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(1.84f, 1.03f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood11.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood11Used && wood11.GetComponent<Animator>().enabled == true)
        {
            wood11Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood11.GetComponent<Animator>().enabled = false;
            wood11.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood11.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(1.84f, 1.03f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (wood12.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !wood12Used && wood12.GetComponent<Animator>().enabled == true)
        {
            wood12Selected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            
            wood12.GetComponent<Animator>().enabled = false;
            wood12.GetComponent<SpriteRenderer>().sortingOrder = 18;
            savedPosition = wood12.transform.position;
            // The hint is also tilted 40 degrees over 0.1 s for this last piece.
            GameObject.Find("indication-hand").transform.position = new Vector3(3.74f, 1.4f, 0);
            
            GameObject.Find("indication-hand").transform.DORotate(new Vector3(0, 0, 40), 0.1f);

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        // The pail is grabbable only after wood12 is placed, which clears pailUsed.
        if (pail.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && !pailUsed)
        {
            pailSelected = true;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            // DOPause pauses every tween on the pail's transform, including the endless scale
            // pulse started when wood12 was placed. The pail holds its current size while dragged,
            // and onTouchEnded restarts those tweens on release.
            pail.transform.DOPause();
            pail.GetComponent<SpriteRenderer>().sortingOrder = 20;
            savedPosition = pail.transform.position;
            GameObject.Find("indication-hand").transform.position = new Vector3(2.63f, 0.28f, 0);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;

        }

        // Harvest taps. A tap counts only while indicationForFruits is visible and contains the
        // press point. The growth chain in stopCowAnimation first shows it, then each harvest
        // chain shows it again at the next tree.
        if (countFruitProcess == 0)
        {
            if (GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled)
            {
                // Incrementing and hiding the indicator together mean a second tap during the same
                // harvest can't match this branch or the next one.
                countFruitProcess++;
                GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();


                // Starts an endless shake that restarts every 0.3 s. moveStrawbery runs 1 s later,
                // and the shake is paused at 1.5 s.
                GameObject.Find("strawbery-tree").transform.DORotate(new Vector3(0,0,11), 0.3f).SetLoops(-1);
                Invoke("moveStrawbery", 1);
                Invoke("stopStrawberyTreeRotation", 1.5f);
            }
        }
        else if (countFruitProcess == 1)
        {
            if (GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled)
            {
                countFruitProcess++;
                GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
                // The basket is sent to sorting order 8 before the dates fall into it. moveDates
                // sets the same order again when the basket reaches its far point.
                GameObject.Find("basketforFruits").GetComponent<SpriteRenderer>().sortingOrder = 8;

                GameObject.Find("date-tree").transform.DORotate(new Vector3(0, 0, 11), 0.3f).SetLoops(-1);
                Invoke("moveDates", 1);
                Invoke("stopDateTreeRotation", 1.5f);
            }
        }
        else if (countFruitProcess == 2)
        {
            if (GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled)
            {
                countFruitProcess++;
                GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("clickSound").GetComponent<AudioSource>().Play();


                // For the apple step the leaves object shakes, not apple-tree. The shake stops at
                // 2 s, half a second later than for the other two trees.
                GameObject.Find("apple-tree-leaves").transform.DORotate(new Vector3(0, 0, 11), 0.3f).SetLoops(-1);

                Invoke("moveApples", 1);
                Invoke("stopAppleTreeRotation", 2);
            }
        }

        // Both the sprite and the Animator must be enabled, and moveApples turns both on at the
        // end of the thresher run.
        if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains(worldPos) && btnNext.GetComponent<SpriteRenderer>().enabled && btnNext.GetComponent<Animator>().enabled)
        {
            // Turning the Animator off makes the condition above fail on any later press, so only
            // one scene load is scheduled.
            btnNext.GetComponent<Animator>().enabled = false;
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();

            // Delays the load by 1.5 s after the click sound.
            Invoke("goToNextScene", 1.5f);
        }
        return true;
    }
    /// <summary>
    /// Single mode unloads this scene when Scene2 loads.
    /// </summary>
    void goToNextScene()
    {
        SceneManager.LoadScene("Scene2", LoadSceneMode.Single);
    }
    /// <summary>
    /// Sends the five strawberries to the same local point in a 0.1 s stagger. Each tween lasts 0.8
    /// s, so stwarbery5 starts at 0.4 s and lands at 1.2 s, and only its callback continues the
    /// chain.
    /// </summary>
    void moveStrawbery()
    {
        // DOLocalMove targets coordinates in each fruit's parent space. On arrival the fruit's
        // sprite is hidden and the drop sound plays.
        GameObject.Find("stwarbery1").transform.DOLocalMove(new Vector3(-0.13f, -0.42f, 0), 0.8f).OnComplete(delegate()
        {
            GameObject.Find("stwarbery1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("stwarbery2").transform.DOLocalMove(new Vector3(-0.13f, -0.42f, 0), 0.8f).SetDelay(0.1f).OnComplete(delegate ()
        {
            GameObject.Find("stwarbery2").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("stwarbery3").transform.DOLocalMove(new Vector3(-0.13f, -0.42f, 0), 0.8f).SetDelay(0.2f).OnComplete(delegate ()
        {
            GameObject.Find("stwarbery3").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("stwarbery4").transform.DOLocalMove(new Vector3(-0.13f, -0.42f, 0), 0.8f).SetDelay(0.3f).OnComplete(delegate ()
        {
            GameObject.Find("stwarbery4").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("stwarbery5").transform.DOLocalMove(new Vector3(-0.13f, -0.42f, 0), 0.8f).SetDelay(0.4f).OnComplete(delegate ()
        {
            GameObject.Find("stwarbery5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();


            // Runs once, from the last strawberry only, so the particles, the sparkle and the
            // basket move start after every fruit has landed.
            GameObject.Find("Gud (11)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
            // The basket goes to x = -5.78 over 1 s, waits 1 s, then comes back to -2.44 over 1 s.
            // The indicator is shown 3 s after the last fruit lands.
            GameObject.Find("basketforFruits").transform.DOMoveX(-5.78f, 1).OnComplete(delegate ()
            {
                GameObject.Find("basketforFruits").transform.DOMoveX(-2.44f, 1).SetDelay(1).OnComplete(delegate ()
                {
                    // Making the indicator visible again lets the countFruitProcess == 1 branch
                    // accept the next tap. It is moved to the next tree at the same time.
                    GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("indicationForFruits").transform.position = new Vector3(-2.43f, -0.04f, 0);
                });
            });
        });
        
    }

    /// <summary>
    /// DOPause halts the endless shake started on tap. DORotate then creates a new tween that
    /// returns the tree to 0 degrees over 0.3 s; this new tween is not paused.
    /// </summary>
    void stopStrawberyTreeRotation()
    {
        GameObject.Find("strawbery-tree").transform.DOPause();
        GameObject.Find("strawbery-tree").transform.DORotate(new Vector3(0, 0, 0), 0.3f);
    }

    /// <summary>
    /// Same pattern as moveStrawbery with five dates and a different local target. date5 lands 1.2
    /// s after the call and is the only one that continues the chain.
    /// </summary>
    void moveDates()
    {
        GameObject.Find("date1").transform.DOLocalMove(new Vector3(-0.05f, 0.03f, 0), 0.8f).OnComplete(delegate ()
        {
            GameObject.Find("date1").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("date2").transform.DOLocalMove(new Vector3(-0.05f, 0.03f, 0), 0.8f).SetDelay(0.1f).OnComplete(delegate ()
        {
            GameObject.Find("date2").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("date3").transform.DOLocalMove(new Vector3(-0.05f, 0.03f, 0), 0.8f).SetDelay(0.2f).OnComplete(delegate ()
        {
            GameObject.Find("date3").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("date4").transform.DOLocalMove(new Vector3(-0.05f, 0.03f, 0), 0.8f).SetDelay(0.3f).OnComplete(delegate ()
        {
            GameObject.Find("date4").GetComponent<SpriteRenderer>().enabled = false; GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("date5").transform.DOLocalMove(new Vector3(-0.05f, 0.03f, 0), 0.8f).SetDelay(0.4f).OnComplete(delegate ()
        {
            GameObject.Find("date5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();

            GameObject.Find("Gud (11)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
            GameObject.Find("basketforFruits").transform.DOMoveX(-5.84f, 1).OnComplete(delegate ()
            {
                // Set when the basket reaches x = -5.84, before it returns to -0.79.
                GameObject.Find("basketforFruits").GetComponent<SpriteRenderer>().sortingOrder = 8;
                GameObject.Find("basketforFruits").transform.DOMoveX(-0.79f, 1).SetDelay(1).OnComplete(delegate ()
                {
                    GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = true;
                    // The indicator moves to the apple step's tap point and tilts 11 degrees,
                    // which prepares the countFruitProcess == 2 tap.
                    GameObject.Find("indicationForFruits").transform.position = new Vector3(-0.01f, 1.47f, 0);
                    GameObject.Find("indicationForFruits").transform.DORotate(new Vector3(0, 0, 11), 0.1f);
                });
            });

        });
        
    }

    void stopDateTreeRotation()
    {
        GameObject.Find("date-tree").transform.DOPause();
        GameObject.Find("date-tree").transform.DORotate(new Vector3(0, 0, 0), 0.3f);
    }

    /// <summary>
    /// Seven apples with delays from 0 to 0.6 s, each taking 0.8 s. apple7 lands at 1.4 s and alone
    /// starts the basket exit and the thresher.
    /// </summary>
    void moveApples()
    {
        GameObject.Find("apple1").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).OnComplete(delegate ()
        {
            GameObject.Find("apple1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple2").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).SetDelay(0.1f).OnComplete(delegate ()
        {
            GameObject.Find("apple2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple3").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).SetDelay(0.2f).OnComplete(delegate ()
        {
            GameObject.Find("apple3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple4").transform.DOLocalMove(new Vector3(0.07f, -2.814f, 0), 0.8f).SetDelay(0.3f).OnComplete(delegate ()
        {
            GameObject.Find("apple4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple5").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).SetDelay(0.4f).OnComplete(delegate ()
        {
            GameObject.Find("apple5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple6").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).SetDelay(0.5f).OnComplete(delegate ()
        {
            GameObject.Find("apple6").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();
        });
        GameObject.Find("apple7").transform.DOLocalMove(new Vector3(0.07f, -2.81f, 0), 0.8f).SetDelay(0.6f).OnComplete(delegate ()
        {
            GameObject.Find("apple7").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dropSound (1)").GetComponent<AudioSource>().Play();

            GameObject.Find("Gud (11)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
            // Unlike the other two harvests, the basket leaves after a 0.3 s delay and doesn't
            // come back.
            GameObject.Find("basketforFruits").transform.DOMoveX(-5.77f, 1).SetDelay(0.3f).OnComplete(delegate ()
            {
                GameObject.Find("thresherSound").GetComponent<AudioSource>().Play();

                // rotateWeat runs 5 s into the machine's 20 s move, so the stalks fall while it
                // crosses.
                Invoke("rotateWeat", 5);

                // Moves the machine to x = -11 over 20 s. Its callback stops the thresher sound,
                // the particles and the drop sound, then shows btnNext.
                GameObject.Find("therashar-machine").transform.DOMoveX(-11, 20).OnComplete(delegate ()
                {
                    GameObject.Find("thresherSound").GetComponent<AudioSource>().Stop();
                    GameObject.Find("weat-particles").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("dropSound").GetComponent<AudioSource>().Stop();
                    btnNext.GetComponent<SpriteRenderer>().enabled = true;
                    // Both the sprite and the Animator are needed for onTouchBegan's btnNext test
                    // to pass.
                    btnNext.GetComponent<Animator>().enabled = true;
                });
            });
        });
        
    }
    /// <summary>
    /// Pauses the leaves' endless shake and returns them to 0 degrees over 0.3 s.
    /// </summary>
    void stopAppleTreeRotation()
    {
        GameObject.Find("apple-tree-leaves").transform.DOPause();
        GameObject.Find("apple-tree-leaves").transform.DORotate(new Vector3(0, 0, 0), 0.3f);
    }
    /// <summary>
    /// Each listed stalk turns to 90 degrees over 0.3 s after its own delay, then squashes its X
    /// scale to 0.2 over 0.1 s. Only weat8's callback starts the drop sound and weat-particles, and
    /// the machine's completion callback in moveApples stops both.
    /// </summary>
    void rotateWeat()
    {
        GameObject.Find("weat8").transform.DORotate(new Vector3(0, 0, 90), 0.3f).OnComplete(delegate ()
        {
            GameObject.Find("weat8").transform.DOScaleX(0.2f, 0.1f);
            GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
            GameObject.Find("weat-particles").GetComponent<ParticleSystem>().Play();
        });
        GameObject.Find("weat9").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.1f).OnComplete(delegate ()
        {
            GameObject.Find("weat9").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat4").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.2f).OnComplete(delegate ()
        {
            GameObject.Find("weat4").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat7").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.3f).OnComplete(delegate ()
        {
            GameObject.Find("weat7").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat6").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.4f).OnComplete(delegate ()
        {
            GameObject.Find("weat6").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat5").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.5f).OnComplete(delegate ()
        {
            GameObject.Find("weat5").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat10").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.6f).OnComplete(delegate ()
        {
            GameObject.Find("weat10").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat4").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.7f).OnComplete(delegate ()
        {
            GameObject.Find("weat4").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat3").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.8f).OnComplete(delegate ()
        {
            GameObject.Find("weat3").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat2").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.9f).OnComplete(delegate ()
        {
            GameObject.Find("weat2").transform.DOScaleX(0.2f, 0.1f);
        });
        GameObject.Find("weat1").transform.DORotate(new Vector3(0, 0, 90), 0.3f).SetDelay(0.1f).OnComplete(delegate ()
        {
            GameObject.Find("weat1").transform.DOScaleX(0.2f, 0.1f);
        });
    }
    /// <summary>
    /// Runs every frame while the button is held. Each block moves its selected item to the pointer
    /// and then tests for a drop. Drop tests ask whether the item's sprite bounds contain a point,
    /// so any part of the sprite's rectangle can reach the target, not just the pointer.
    /// </summary>
    void onTouchMoved()
    {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        worldPos.z = 0;

        // The eight shoval dig tests below all run in the same frame. The visible-hint requirement
        // is what keeps them to one hole per second.
        if (shovalSelected && !shovalUsed)
        {
            shoval.transform.position = worldPos;


            // The first hole needs the hint visible, which Start arranges once the shoval has slid
            // in.
            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole1ForStrawbery").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && !hole1Created)
            {
                hole1Created = true;
                // Hiding the hint is what throttles digging. Every hole test needs it visible, and
                // showIndication turns it back on 1 s later. If hole1 is dug at t = 0, hole2 can't
                // be dug before t = 1 even if shovalFront already covers it.
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                // The hole sprite grows to full scale over 0.3 s while the dig sound and dust
                // particles play.
                GameObject.Find("hole1ForStrawbery").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            // hole2 needs hole1Created. Finishing the plot's second hole also grows its stones
            // sprite and plays the sparkle and a particle burst.
            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForStrawbery").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole1Created && !hole2Created)
            {
                hole2Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // The hint is moved while hidden, so when showIndication shows it 1 s later it
                // appears at the new point.
                GameObject.Find("indication-hand").transform.position = new Vector3(-2.36f, -1.92f, 0);

                GameObject.Find("hole2ForStrawbery").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("stonsForStrawbery").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            // The date plot uses the DustStorm (1) emitter. The apple and weat plots use (2) and
            // (3).
            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole1ForDates").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole2Created && !hole3Created)
            {
                hole3Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole1ForDates").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (1)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForDates").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole3Created && !hole4Created)
            {
                hole4Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indication-hand").transform.position = new Vector3(-1.21f, -1.14f, 0);

                GameObject.Find("hole2ForDates").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("stonsForDates").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (1)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud (2)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole1ForApple").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole4Created && !hole5Created)
            {
                hole5Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole1ForApple").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (2)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForApple").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole5Created && !hole6Created)
            {
                hole6Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indication-hand").transform.position = new Vector3(0.88f, -1.71f, 0);

                GameObject.Find("hole2ForApple").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("stonsForApple").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (2)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud (3)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole1ForWeat").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole6Created && !hole7Created)
            {
                hole7Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole1ForWeat").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (3)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            // The last shoval hole sets shovalUsed. From the next frame the shoval no longer
            // follows the pointer, and onTouchEnded won't snap it back, so its exit tween isn't
            // overwritten.
            if (shovalFront.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForWeat").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole7Created && !hole8Created)
            {
                hole8Created = true;
                shovalUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indication-hand").transform.position = new Vector3(0.88f, -1.71f, 0);

                GameObject.Find("hole2ForWeat").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("stonsForWeat").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (3)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud (4)").GetComponent<ParticleSystem>().Play();
                // After a 1 s delay the shoval slides to x = -6 over 1 s. The callback then sets
                // the strawbery drop point, slides that packet in and unlocks it, and shows the
                // hint 0.5 s later.
                shoval.transform.DOMoveX(-6, 1).SetDelay(1).OnComplete(delegate ()
                {
                    // This hand position is the strawbery packet's drop point, because its drop
                    // test uses the hand's position.
                    GameObject.Find("indication-hand").transform.position = new Vector3(-3.95f, -1.18f, 0);
                    seedPacketForStrawbery.transform.DOMoveX(-1.69f, 1).OnComplete(delegate ()
                    {
                        strawberyPacketSelected = false;
                        strawberyPacketUsed = false;
                        Invoke("showIndication", 0.5f);
                    });
                });
            }
        }

        // The drop counts when the packet's bounds contain indication-hand's position. Visibility
        // is not checked, so a drop can land during the 0.5 s before the hint shows.
        if (strawberyPacketSelected && !strawberyPacketUsed)
        {
            seedPacketForStrawbery.transform.position = worldPos;


            if (seedPacketForStrawbery.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {

                // Setting Used first stops this block from running on later frames and keeps
                // onTouchEnded from pulling the packet back.
                strawberyPacketUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // Snaps the packet to a fixed pouring pose, ignoring where the pointer let go.
                seedPacketForStrawbery.transform.position = new Vector3(-3.21f,-0.66f,0);
                // Setting the parent to null detaches the emitter from its former parent. The
                // world position set on the next line then holds while the packet tilts and
                // leaves.
                GameObject.Find("seed-particles").transform.parent = null;
                GameObject.Find("seed-particles").transform.position = new Vector3(-4.03f,-0.96f,0);
                // Tilts to 70 degrees over 0.5 s. The pour effects start when the tilt finishes.
                seedPacketForStrawbery.transform.DORotate(new Vector3(0, 0, 70), 0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("seed-particles").GetComponent<ParticleSystem>().Play();
                    // The emitters stop 3 s into the pour. The packet rights itself after a 3.5 s
                    // delay, so it turns back about 0.5 s after the seeds stop.
                    Invoke("stopSeedParticles", 3);

                    seedPacketForStrawbery.transform.DORotate(new Vector3(0, 0, 0), 0.5f).SetDelay(3.5f).OnComplete(delegate ()
                    {
                        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();

                        // The packet leaves to x = -6. The hint then moves to the date plot and
                        // the dates packet slides in and is unlocked. The apple and weat blocks
                        // below repeat this hand-off.
                        seedPacketForStrawbery.transform.DOMoveX(-6, 1).OnComplete(delegate ()
                        {
                            GameObject.Find("indication-hand").transform.position = new Vector3(-2.57f, -1.87f, 0);
                            seedPacketForDates.transform.DOMoveX(-1.69f, 1).OnComplete(delegate ()
                            {
                                datesPacketSelected = false;
                                datesPacketUsed = false;
                                Invoke("showIndication", 0.5f);
                            });
                        });
                    });

                });
            }
        }

        // Same sequence as the strawbery packet, with the date emitter and positions. The dates
        // packet clears the apple packet's flags when it finishes.
        if (datesPacketSelected && !datesPacketUsed)
        {
            seedPacketForDates.transform.position = worldPos;


            if (seedPacketForDates.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {

                datesPacketUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                seedPacketForDates.transform.position = new Vector3(-1.61f, -1.55f, 0);
                GameObject.Find("date-seed-particles").transform.parent = null;
                GameObject.Find("date-seed-particles").transform.position = new Vector3(-2.53f, -1.71f, 0);
                seedPacketForDates.transform.DORotate(new Vector3(0, 0, 70), 0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("date-seed-particles").GetComponent<ParticleSystem>().Play();
                    Invoke("stopSeedParticles", 3);

                    seedPacketForDates.transform.DORotate(new Vector3(0, 0, 0), 0.5f).SetDelay(3.5f).OnComplete(delegate ()
                    {
                        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud (2)").GetComponent<ParticleSystem>().Play();

                        seedPacketForDates.transform.DOMoveX(-6, 1).OnComplete(delegate ()
                        {
                            GameObject.Find("indication-hand").transform.position = new Vector3(-1.19f, -1.03f, 0);
                            seedPacketForApple.transform.DOMoveX(-1.69f, 1).OnComplete(delegate ()
                            {
                                applePacketSelected = false;
                                applePacketUsed = false;
                                Invoke("showIndication", 0.5f);
                            });
                        });
                    });

                });
            }
        }

        // Same sequence for the apple packet. Its chain brings in the weat packet.
        if (applePacketSelected && !applePacketUsed)
        {
            seedPacketForApple.transform.position = worldPos;


            if (seedPacketForApple.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {

                applePacketUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                seedPacketForApple.transform.position = new Vector3(-0.33f, -0.56f, 0);
                GameObject.Find("apple-seed-particles").transform.parent = null;
                GameObject.Find("apple-seed-particles").transform.position = new Vector3(-1.2f, -0.81f, 0);
                seedPacketForApple.transform.DORotate(new Vector3(0, 0, 70), 0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("apple-seed-particles").GetComponent<ParticleSystem>().Play();
                    Invoke("stopSeedParticles", 3);

                    seedPacketForApple.transform.DORotate(new Vector3(0, 0, 0), 0.5f).SetDelay(3.5f).OnComplete(delegate ()
                    {
                        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud (3)").GetComponent<ParticleSystem>().Play();

                        seedPacketForApple.transform.DOMoveX(-6, 1).OnComplete(delegate ()
                        {
                            GameObject.Find("indication-hand").transform.position = new Vector3(0.84f, -1.71f, 0);
                            // The weat packet stops at x = 1.27, not -1.69 like the other three.
                            seedPacketForWeat.transform.DOMoveX(1.27f, 1).OnComplete(delegate ()
                            {
                                weatPacketSelected = false;
                                weatPacketUsed = false;
                                Invoke("showIndication", 0.5f);
                            });
                        });
                    });

                });
            }
        }

        // Same drop test as the other packets. This last packet's chain leads into the second
        // digging tool instead of another packet.
        if (weatPacketSelected && !weatPacketUsed)
        {
            seedPacketForWeat.transform.position = worldPos;


            if (seedPacketForWeat.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {

                weatPacketUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                seedPacketForWeat.transform.position = new Vector3(1.77f, -1.14f, 0);
                GameObject.Find("weat-seed-particles").transform.parent = null;
                GameObject.Find("weat-seed-particles").transform.position = new Vector3(0.94f, -1.55f, 0);
                // The weat packet tilts only to 55 degrees.
                seedPacketForWeat.transform.DORotate(new Vector3(0, 0, 55), 0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                    GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
                    GameObject.Find("weat-seed-particles").GetComponent<ParticleSystem>().Play();
                    Invoke("stopSeedParticles", 3);

                    seedPacketForWeat.transform.DORotate(new Vector3(0, 0, 0), 0.5f).SetDelay(3.5f).OnComplete(delegate ()
                    {
                        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                        GameObject.Find("Gud (4)").GetComponent<ParticleSystem>().Play();
                       
                        seedPacketForWeat.transform.DOMoveX(-6, 1).OnComplete(delegate ()
                        {
                            // After the weat packet leaves, bg slides to x = -4.78 over 2 s.
                            // shovalForDigging then slides to 2.85 and the hint appears at the
                            // first hole for the second tool.
                            GameObject.Find("bg").transform.DOMoveX(-4.78f, 2).OnComplete(delegate ()
                            {
                                shovalForDigging.transform.DOMoveX(2.85f, 1).OnComplete(delegate ()
                                {
                                    GameObject.Find("indication-hand").transform.position = new Vector3(2.76f, -1.22f, 0);
                                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                                });
                            });
                        });
                    });

                });
            }
        }

        // Same throttled pattern as the shoval digs: hide the hint on a dig and show it again
        // after 1 s, with hole10 needing hole9.
        if (shoval2Selected && !shoval2Used)
        {

            shovalForDigging.transform.position = worldPos;

            if (GameObject.Find("shovel2-front").GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole1ForTubwell").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && !hole9Created)
            {
                hole9Created = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole1ForTubwell").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (4)").GetComponent<ParticleSystem>().Play();
                Invoke("showIndication", 1);
            }

            // The second hole ends this tool's step. It sets shoval2Used, and the chain below
            // leads into the stone layers.
            if (GameObject.Find("shovel2-front").GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForTubwell").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled && hole9Created && !hole10Created)
            {
                hole10Created = true;
                shoval2Used = true;

                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("hole2ForTubwell").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("DustStorm (4)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                // Scales water to the target over 3 s. The target Y scale is negative, so the
                // sprite ends up mirrored vertically.
                GameObject.Find("water").transform.DOScale(new Vector3(0.7691671f, -2.145558f, 0), 3).OnComplete(delegate ()
                {
                    // When the water tween finishes, the voice clip plays and stoneLayer1 slides
                    // in after 0.5 s. The hint is shown where it was left for the digging, since
                    // it isn't moved here.
                    GameObject.Find("time to made the well").GetComponent<AudioSource>().Play();
                    stoneLayer1.transform.DOMoveX(2.85f, 1).SetDelay(0.5f).OnComplete(delegate ()
                    {
                        GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                    });
                });
                // Starts at the same time as the water tween: the tool leaves to x = 15.58 after
                // 0.5 s.
                shovalForDigging.transform.DOMoveX(15.57811f, 1).SetDelay(0.5f);
            }
        }

        //stone layer 1......

        if (stoneLayer1Picked && !stoneLayer1Placed)
        {
            stoneLayer1.transform.position = worldPos;
            // The target is hole2ForTubwell's position. Requiring the hint stops a drop before the
            // layer's slide-in finishes, because the hint is shown only in that tween's callback.
            if (stoneLayer1.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForTubwell").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled)
            {
                stoneLayer1Placed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // Snaps to local coordinates, so the final spot is relative to the layer's parent,
                // not to where it was dropped.
                stoneLayer1.transform.localPosition = new Vector3(7.43f, -2.18f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                // Brings in the next layer and shows the hint again only when it arrives. The same
                // hand-off continues through layer 3 to the slide.
                stoneLayer2.transform.DOMoveX(2.85f, 1).SetDelay(0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                });
            }
        }
        if (stoneLayer2Picked && !stoneLayer2Placed)
        {
            stoneLayer2.transform.position = worldPos;
            if (stoneLayer2.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForTubwell").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled)
            {
                stoneLayer2Placed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                stoneLayer2.transform.localPosition = new Vector3(7.42f, -1.72f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();

                stoneLayer3.transform.DOMoveX(2.85f, 1).SetDelay(0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                });
            }
        }
        if (stoneLayer3Picked && !stoneLayer3Placed)
        {
            stoneLayer3.transform.position = worldPos;
            if (stoneLayer3.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("hole2ForTubwell").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled)
            {
                stoneLayer3Placed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                stoneLayer3.transform.localPosition = new Vector3(7.46f, -1.3f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();

                // After the third layer, the slide comes in and the hint moves to the slide's drop
                // point.
                slide.transform.DOMoveX(2.85f, 1).SetDelay(0.5f).OnComplete(delegate ()
                {
                    GameObject.Find("indication-hand").transform.position = new Vector3(1.19f, -1.27f, 0);
                    GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
                });
            }
        }

        if (slidePicked && !slidePlaced)
        {
            slide.transform.position = worldPos;
            // The slide's drop point is indication-hand's position, and the hint must be visible.
            if (slide.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position) && GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled)
            {
                slidePlaced = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                slide.transform.localPosition = new Vector3(5.94f, -1.59f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();

                // trowel and cement-tray both take 1.7 s to slide in. The trowel is unlocked from
                // the tray's callback.
                trowel.transform.DOMoveX(3.51f, 1.7f);
                GameObject.Find("cement-tray").transform.DOMoveX(1.4f, 1.7f).OnComplete(delegate ()
                {
                    trowelSelected = false;
                    trowelUsed = false;

                });
                // The hint is moved here but not shown. It becomes visible only when the trowel
                // picks up mud, which marks where to take it next.
                GameObject.Find("indication-hand").transform.position = new Vector3(2.76f, -1.84f, 0);
            }
        }
        if (trowelSelected && !trowelUsed)
        {
            trowel.transform.position = worldPos;

            // The first contact with mid-diginf loads the trowel. The hint isn't needed here; this
            // branch itself turns it on and hides mid-diginf.
            if (trowel.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("mid-diginf").transform.position) && !mudPicked)
            {
                mudPicked = true;
                GameObject.Find("digSound").GetComponent<AudioSource>().Play();
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("mud").transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                GameObject.Find("mid-diginf").GetComponent<SpriteRenderer>().enabled = false;
            }

            // Both trowel tests run every frame. If the trowel's bounds cover mid-diginf and the
            // hand's position at once, mud is picked and the drop counts in the same frame.
            if (trowel.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position) && mudPicked)
            {
                trowelUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // Snaps, then runs a fixed path: 3 s, a jump, 3 s, then four 1 s moves. The mud
                // fade starts at t = 8 and lasts until t = 13. The trowel leaves at t = 10, and
                // cement-tray exits during t = 10 to 11 before wood1 unlocks.
                trowel.transform.position = new Vector3(2.27f, -1.65f, 0);
                GameObject.Find("mud-particles").GetComponent<ParticleSystem>().Play();
                trowel.transform.DOMove(new Vector3(4.82f, -1.64f, 0), 3).OnComplete(delegate ()
                {
                    trowel.transform.position = new Vector3(2.5f, -1.29f, 0);
                    trowel.transform.DOMove(new Vector3(5.01f, -1.29f, 0), 3).OnComplete(delegate ()
                    {
                        trowel.transform.DOMove(new Vector3(2.11f, -0.23f, 0), 1).OnComplete(delegate ()
                        {
                            trowel.transform.DOMove(new Vector3(2.72f, -0.78f, 0), 1).OnComplete(delegate ()
                            {
                                GameObject.Find("mud").GetComponent<SpriteRenderer>().DOFade(0, 5);
                                trowel.transform.DOMove(new Vector3(2.11f, -0.23f, 0), 1).OnComplete(delegate ()
                                {
                                    trowel.transform.DOMove(new Vector3(2.72f, -0.78f, 0), 1).OnComplete(delegate ()
                                    {
                                        
                                        GameObject.Find("mud-particles").GetComponent<ParticleSystem>().Stop();
                                        trowel.transform.DOMove(new Vector3(15.67f, 0.87f, 0), 1);


                                        GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                                        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                                        GameObject.Find("cement-tray").transform.DOMoveX(7, 1).OnComplete(delegate ()
                                        {
                                            // Every piece is reset to sorting order 10. Grabbing a
                                            // piece raises only that one, to 11–18, so it draws
                                            // above the rest.
                                            wood1.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood2.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood3.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood4.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood5.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood6.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood7.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood8.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood9.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood10.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood11.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            wood12.GetComponent<SpriteRenderer>().sortingOrder = 10;
                                            // Enabling wood1's Animator is what makes it pass the
                                            // availability test in onTouchBegan. Clearing its
                                            // flags on the next lines unlocks the drag.
                                            wood1.GetComponent<Animator>().enabled = true;

                                            wood1Selected = false;
                                            wood1Used = false;
                                        });
                                    });
                                });
                            });
                        });
                    });
                });
            }
        }

        // The drop point for wood1 is the hand position set when it was grabbed. The hint's
        // visibility is not checked.
        if (wood1Selected && !wood1Used )
        {
            wood1.transform.position = worldPos;
            if (wood1.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                // Marking the piece Used stops dragging and keeps onTouchEnded from restoring it,
                // and its Animator stays off from the grab.
                wood1Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // Snaps to a fixed local position.
                wood1.transform.localPosition = new Vector3(7.13f, -0.08f, 0);
                
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                // Scales the piece to 1 over 0.1 s.
                wood1.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                // This piece hands off to the next by enabling the next piece's Animator and
                // clearing its flags. Each of the wood blocks below does the same.
                wood2.GetComponent<Animator>().enabled = true;

                wood2Selected = false;
                wood2Used = false;
            }
        }
        if (wood2Selected && !wood2Used )
        {
            wood2.transform.position = worldPos;
            if (wood2.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood2Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood2.transform.localPosition = new Vector3(7.82f, -0.13f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood2.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood3.GetComponent<Animator>().enabled = true;

                wood3Selected = false;
                wood3Used = false;
            }
        }
        if (wood3Selected && !wood3Used )
        {
            wood3.transform.position = worldPos;
            if (wood3.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood3Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood3.transform.localPosition = new Vector3(7.35f, 0.03f, 0);
                
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood3.transform.DOScale(new Vector3(1, 1, 1), 0.1f);
                // After placing, the piece is given a fixed sorting order. Pieces from wood3 on
                // each get one, between 11 and 17, so the stack layers correctly.
                wood3.GetComponent<SpriteRenderer>().sortingOrder = 11;

                wood4.GetComponent<Animator>().enabled = true;

                wood4Selected = false;
                wood4Used = false;
            }
        }
        if (wood4Selected && !wood4Used )
        {
            wood4.transform.position = worldPos;
            if (wood4.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood4Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood4.transform.localPosition = new Vector3(7.823f, 0.66f, 0);

                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood4.GetComponent<SpriteRenderer>().sortingOrder = 13;
                wood4.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood5.GetComponent<Animator>().enabled = true;

                wood5Selected = false;
                wood5Used = false;
            }
        }
        if (wood5Selected && !wood5Used )
        {
            wood5.transform.position = worldPos;
            if (wood5.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood5Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood5.transform.localPosition = new Vector3(7.98f, 0.74f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood5.GetComponent<SpriteRenderer>().sortingOrder = 12;
                wood5.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood6.GetComponent<Animator>().enabled = true;
                

                wood6Selected = false;
                wood6Used = false;
            }
        }
        if (wood6Selected && !wood6Used )
        {
            wood6.transform.position = worldPos;
            if (wood6.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood6Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;

                wood6.transform.localPosition = new Vector3(8.562f, 0.726f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood6.GetComponent<SpriteRenderer>().sortingOrder = 15;
                wood6.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood7.GetComponent<Animator>().enabled = true;

                wood7Selected = false;
                wood7Used = false;
            }
        }
        if (wood7Selected && !wood7Used )
        {
            wood7.transform.position = worldPos;
            if (wood7.GetComponent<SpriteRenderer>().bounds.Contains(GameObject.Find("indication-hand").transform.position))
            {
                wood7Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood7.transform.localPosition = new Vector3(7.418f, 1.001f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood7.GetComponent<SpriteRenderer>().sortingOrder = 15;
                wood7.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood8.GetComponent<Animator>().enabled = true;

                wood8Selected = false;
                wood8Used = false;
            }
        }
        if (wood8Selected && !wood8Used )
        {
            wood8.transform.position = worldPos;
            // From here the drop test uses an earlier piece's current position instead of the
            // hand: wood8 tests wood7, wood9 tests wood8, wood10 tests wood9 and wood11 tests
            // wood10.
            if (wood8.GetComponent<SpriteRenderer>().bounds.Contains(wood7.transform.position))
            {
                wood8Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood8.transform.localPosition = new Vector3(7.165f, 0.849f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood8.GetComponent<SpriteRenderer>().sortingOrder = 15;
                wood8.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood9.GetComponent<Animator>().enabled = true;

                wood9Selected = false;
                wood9Used = false;
            }
        }
        if (wood9Selected && !wood9Used )
        {
            wood9.transform.position = worldPos;
            if (wood9.GetComponent<SpriteRenderer>().bounds.Contains(wood8.transform.position))
            {
                wood9Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood9.transform.localPosition = new Vector3(6.908f, 0.651f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood9.GetComponent<SpriteRenderer>().sortingOrder = 16;
                wood9.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood10.GetComponent<Animator>().enabled = true;

                wood10Selected = false;
                wood10Used = false;
            }
        }
        if (wood10Selected && !wood10Used )
        {
            wood10.transform.position = worldPos;
            if (wood10.GetComponent<SpriteRenderer>().bounds.Contains(wood9.transform.position))
            {
                wood10Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood10.transform.localPosition = new Vector3(6.657f, 0.457f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood10.GetComponent<SpriteRenderer>().sortingOrder = 17;
                wood10.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood11.GetComponent<Animator>().enabled = true;

                wood11Selected = false;
                wood11Used = false;
            }
        }
        if (wood11Selected && !wood11Used )
        {
            wood11.transform.position = worldPos;
            if (wood11.GetComponent<SpriteRenderer>().bounds.Contains(wood10.transform.position))
            {
                wood11Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood11.transform.localPosition = new Vector3(6.44f, 0.25f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood11.GetComponent<SpriteRenderer>().sortingOrder = 17;
                wood11.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

                wood12.GetComponent<Animator>().enabled = true;

                wood12Selected = false;
                wood12Used = false;
            }
        }
        if (wood12Selected && !wood12Used )
        {
            wood12.transform.position = worldPos;
            // wood12's drop test uses wood7's position.
            if (wood12.GetComponent<SpriteRenderer>().bounds.Contains(wood7.transform.position))
            {
                wood12Used = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                wood12.transform.localPosition = new Vector3(7.492f, 1.09f, 0);
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                wood12.GetComponent<SpriteRenderer>().sortingOrder = 17;
                wood12.transform.DOScale(new Vector3(1, 1, 1), 0.1f);
                // Placing the last piece squashes chane2 to a Y scale of 0.1 over 0.5 s.
                GameObject.Find("chane2").transform.DOScale(new Vector3(1, 0.1f, 0), 0.5f);
                pail.transform.DOScale(new Vector3(1, 1, 1), 0.1f);
                // Two scale tweens on the same transform: first to 1 over 0.1 s, then an endless
                // pulse toward 0.8. onTouchBegan pauses the pulse with DOPause.
                pail.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.5f).SetLoops(-1);


                // Unlocks the pail, the last drag step.
                pailSelected = false;
                pailUsed = false;
            }
        }
        if (pailSelected && !pailUsed)
        {
            pail.transform.position = worldPos;
            // The drop counts when the pail's bounds contain wood3's position.
            if (pail.GetComponent<SpriteRenderer>().bounds.Contains(wood3.transform.position))
            {
                pailUsed = true;
                GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
                // Reparenting to chane2 makes chane2's later scale tween stretch the pail with it.
                // The localPosition set below is in chane2's space.
                pail.transform.parent = GameObject.Find("chane2").transform;
                pail.transform.DOScale(new Vector3(0.8f, 4, 1f), 0.1f);
                pail.transform.localPosition = new Vector3(0.045f, -5.03f, 0);
                pail.GetComponent<SpriteRenderer>().sortingOrder = 6;
                // After 1.2 s the pail settles to scale (1, 1, 0). One second in, chane2 grows
                // from Y scale 0.1 to 0.4 over 0.5 s.
                pail.transform.DOScale(new Vector3(1,1,0), 0.1f).SetDelay(1.2f);
                GameObject.Find("chane2").transform.DOScale(new Vector3(1, 0.4f, 0), 0.5f).SetDelay(1);
                // showCowAnimation runs 1.5 s after the drop.
                Invoke("showCowAnimation", 1.5f);
                // Sets fixed sorting orders on several scene sprites, found by name, to restack
                // them once the pail is in place.
                GameObject.Find("w1").GetComponent<SpriteRenderer>().sortingOrder = 5;
                GameObject.Find("bk").GetComponent<SpriteRenderer>().sortingOrder = 5;
                GameObject.Find("Layer-2").GetComponent<SpriteRenderer>().sortingOrder = 5;
                GameObject.Find("front-1").GetComponent<SpriteRenderer>().sortingOrder = 11;
                GameObject.Find("stone-layer3").GetComponent<SpriteRenderer>().sortingOrder = 10;
                GameObject.Find("slide").GetComponent<SpriteRenderer>().sortingOrder = 12;
                GameObject.Find("tube-wel-slid-1").GetComponent<SpriteRenderer>().sortingOrder = 13;
                GameObject.Find("tube-wel-slid-1 (1)").GetComponent<SpriteRenderer>().sortingOrder = 13;
                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            }
        }
    }

    /// <summary>
    /// Shows and starts the cow animation for 6 s, then hands off to stopCowAnimation.
    /// </summary>
    void showCowAnimation()
    {
        // Reached through GetChild(0) rather than by name, since GameObject.Find can't return an
        // inactive object. Changing the child order under bg changes which object gets activated.
        GameObject.Find("bg").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("cowSound").GetComponent<AudioSource>().Play();
        // chane2 and the pail drop to sorting order 0.
        GameObject.Find("chane2").GetComponent<SpriteRenderer>().sortingOrder = 0;
        pail.GetComponent<SpriteRenderer>().sortingOrder = 0;
        GameObject.Find("cow_animation").GetComponent<Animator>().enabled = true;
        // The cow's Animator runs for 6 s before stopCowAnimation turns it off.
        Invoke("stopCowAnimation", 6);
    }
    /// <summary>
    /// Stops the animators and runs the watering and growing chain. It ends by showing
    /// indicationForFruits, which starts the harvest taps.
    /// </summary>
    void stopCowAnimation()
    {
        GameObject.Find("cow_animation").GetComponent<Animator>().enabled = false;
        GameObject.Find("entity_000").GetComponent<Animator>().enabled = false;
        GameObject.Find("cowSound").GetComponent<AudioSource>().Play();
        // Rotates the object named b2 to 37.4 degrees over 0.5 s. The water particles and sound
        // start only when this tween completes.
        GameObject.Find("b2").transform.DORotate(new Vector3(0, 0, 37.4f), 0.5f).OnComplete(delegate ()
        {
            GameObject.Find("water_prt").GetComponent<ParticleSystem>().Play();
            GameObject.Find("waterSound").GetComponent<AudioSource>().Play();
        });
        // river grows over 3 s after a 0.5 s delay, ending 3.5 s into this method. Its callback
        // stops the water particles and shows the four plots' water sprites.
        GameObject.Find("river").transform.DOScale(new Vector3(1, 0.8f, 0), 3).SetDelay(0.5f).OnComplete(delegate ()
        {
            GameObject.Find("water_prt").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("waterForWeat").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("waterForDated").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("waterForStrawbery").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("waterForApple").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("cowSound").GetComponent<AudioSource>().Play();
            // bg slides back to x = 4.783922 over 2 s. When it arrives the water sound stops and
            // the river collapses to zero width over 1 s.
            GameObject.Find("bg").transform.DOMoveX(4.783922f, 2).OnComplete(delegate ()
            {
                GameObject.Find("waterSound").GetComponent<AudioSource>().Stop();
                
                
                GameObject.Find("river").transform.DOScaleX(0, 1).OnComplete(delegate ()
                {
                    
                    
                    // The four plots then grow in parallel. Stones and water fade out over 5 s,
                    // the holes over 1 s and 3 s, and the mud fades in over 5 s before the plants
                    // grow.
                    GameObject.Find("stonsForWeat").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("waterForWeat").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("hole1ForWeat").GetComponent<SpriteRenderer>().DOFade(0, 1);
                    GameObject.Find("hole2ForWeat").GetComponent<SpriteRenderer>().DOFade(0, 3);
                    // The weat stalks start growing when the mud fade ends and take 5 s, so they
                    // are full size 10 s after the river closes.
                    GameObject.Find("mudForWeat").GetComponent<SpriteRenderer>().DOFade(1, 5).OnComplete(delegate ()
                    {
                        GameObject.Find("weat1").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat2").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat3").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat4").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat5").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat6").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat7").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat8").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat9").transform.DOScale(new Vector3(1, 1, 1), 5);
                        GameObject.Find("weat10").transform.DOScale(new Vector3(1, 1, 1), 5);

                    });

                    GameObject.Find("stonsForDates").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("waterForDated").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("hole1ForDates").GetComponent<SpriteRenderer>().DOFade(0, 1);
                    GameObject.Find("hole2ForDates").GetComponent<SpriteRenderer>().DOFade(0, 3);
                    // Dates: 5 s mud, 5 s tree, then 5 s fruit.
                    GameObject.Find("mudForDates").GetComponent<SpriteRenderer>().DOFade(1, 5).OnComplete(delegate ()
                    {
                        GameObject.Find("date-tree").transform.DOScale(new Vector3(1, 1, 1), 5).OnComplete(delegate ()
                        {
                            GameObject.Find("date1").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("date2").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("date3").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("date4").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("date5").transform.DOScale(new Vector3(1, 1, 1), 5);

                        });
                    });

                    GameObject.Find("stonsForStrawbery").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("waterForStrawbery").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("hole1ForStrawbery").GetComponent<SpriteRenderer>().DOFade(0, 1);
                    GameObject.Find("hole2ForStrawbery").GetComponent<SpriteRenderer>().DOFade(0, 3);
                    // The strawbery plot is the only one whose chain continues. It takes 5 s of
                    // mud, 5 s of tree and 5 s of fruit, so about 15 s, then the basket slides in
                    // for 1 s.
                    GameObject.Find("mudForStrawbery").GetComponent<SpriteRenderer>().DOFade(1, 5).OnComplete(delegate ()
                    {
                        // sparkleSound (1) plays while the tree grows and stops when the tree's
                        // tween completes.
                        GameObject.Find("sparkleSound (1)").GetComponent<AudioSource>().Play();
                        GameObject.Find("strawbery-tree").transform.DOScale(new Vector3(1, 1, 1), 5).OnComplete(delegate ()
                        {
                            GameObject.Find("sparkleSound (1)").GetComponent<AudioSource>().Stop();
                            GameObject.Find("stwarbery1").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("stwarbery2").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("stwarbery3").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("stwarbery4").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("stwarbery5").transform.DOScale(new Vector3(1, 1, 1), 5).OnComplete(delegate ()
                            {
                                GameObject.Find("Gud (10)").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
                                GameObject.Find("basketforFruits").transform.DOMoveX(-3.57f, 1).OnComplete(delegate ()
                                {
                                    GameObject.Find("time to collects the fruits").GetComponent<AudioSource>().Play();
                                    // Showing the indicator enables the first harvest tap
                                    // (countFruitProcess == 0) in onTouchBegan.
                                    GameObject.Find("indicationForFruits").GetComponent<SpriteRenderer>().enabled = true;
                                });
                            });

                        });
                    });

                    GameObject.Find("stonsForApple").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("waterForApple").GetComponent<SpriteRenderer>().DOFade(0, 5);
                    GameObject.Find("hole1ForApple").GetComponent<SpriteRenderer>().DOFade(0, 1);
                    GameObject.Find("hole2ForApple").GetComponent<SpriteRenderer>().DOFade(0, 3);
                    // The apple tree grows 5 s after its mud and the apples 5 s after that.
                    // Nothing waits on this chain.
                    GameObject.Find("mudForApple").GetComponent<SpriteRenderer>().DOFade(1, 5).OnComplete(delegate ()
                    {
                        GameObject.Find("apple-tree").transform.DOScale(new Vector3(1, 1, 1), 5).OnComplete(delegate()
                        {
                            GameObject.Find("apple1").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple2").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple3").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple4").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple5").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple6").transform.DOScale(new Vector3(1, 1, 1), 5);
                            GameObject.Find("apple7").transform.DOScale(new Vector3(1, 1, 1), 5);
                        });  
                    });
                });
            });
        });
    }
    /// <summary>
    /// Only makes the hint visible. Callers move the hand before scheduling this with Invoke, so it
    /// appears at the new point.
    /// </summary>
    void showIndication()
    {
        GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Stops all four seed emitters and dropSound whichever packet called it. Packets pour one at a
    /// time, so only the current emitter is playing; stopping the others does nothing.
    /// </summary>
    void stopSeedParticles()
    {
        GameObject.Find("seed-particles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("date-seed-particles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("apple-seed-particles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("weat-seed-particles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("dropSound").GetComponent<AudioSource>().Stop();

    }
    /// <summary>
    /// For each item still selected and not Used, clears the selection and snaps the item back to
    /// savedPosition. Items whose drop already counted, including on this release frame, are
    /// skipped.
    /// </summary>
    void onTouchEnded()
    {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        worldPos.z = 0;


        if (shovalSelected && !shovalUsed)
        {
            shovalSelected = false;
            shoval.transform.position = savedPosition;
        }
        if (strawberyPacketSelected && !strawberyPacketUsed)
        {
            strawberyPacketSelected = false;
            seedPacketForStrawbery.transform.position = savedPosition;
        }
        if (datesPacketSelected && !datesPacketUsed)
        {
            datesPacketSelected = false;
            seedPacketForDates.transform.position = savedPosition;
        }
        if (applePacketSelected && !applePacketUsed)
        {
            applePacketSelected = false;
            seedPacketForApple.transform.position = savedPosition;
        }
        if (weatPacketSelected && !weatPacketUsed)
        {
            weatPacketSelected = false;
            seedPacketForWeat.transform.position = savedPosition;
        }
        if (shoval2Selected && !shoval2Used)
        {
            shoval2Selected = false;
            shovalForDigging.transform.position = savedPosition;
        }
        if (stoneLayer1Picked && !stoneLayer1Placed)
        {
            stoneLayer1Picked = false;
            stoneLayer1.transform.position = savedPosition;
        }
        if (stoneLayer2Picked && !stoneLayer2Placed)
        {
            stoneLayer2Picked = false;
            stoneLayer2.transform.position = savedPosition;
        }
        if (stoneLayer3Picked && !stoneLayer3Placed)
        {
            stoneLayer3Picked = false;
            stoneLayer3.transform.position = savedPosition;
        }
        if (slidePicked && !slidePlaced)
        {
            slidePicked = false;
            slide.transform.position = savedPosition;
        }
        if (trowelSelected && !trowelUsed)
        {
            trowelSelected = false;
            trowel.transform.position = savedPosition;
        }
        // A released piece gets its Animator back, which makes it grabbable again and lets its
        // animation resume. The hint is hidden until the next grab places it again.
        if (wood1Selected && !wood1Used )
        {
            wood1Selected = false;
            wood1.GetComponent<Animator>().enabled = true;

            // Undoes the flat rotation applied on grab; only wood1 and wood2 are rotated.
            wood1.transform.DORotate(new Vector3(0, 0, 90), 0.1f);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood1.transform.position = savedPosition;
        }
        if (wood2Selected && !wood2Used )
        {
            wood2Selected = false;
            wood2.GetComponent<Animator>().enabled = true;

            wood2.transform.DORotate(new Vector3(0, 0, 90), 0.1f);
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood2.transform.position = savedPosition;
        }
        if (wood3Selected && !wood3Used)
        {
            wood3Selected = false;
            wood3.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood3.transform.position = savedPosition;
        }
        if (wood4Selected && !wood4Used )
        {
            wood4Selected = false;
            wood4.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood4.transform.position = savedPosition;
        }
        if (wood5Selected && !wood5Used )
        {
            wood5Selected = false;
            wood5.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood5.transform.position = savedPosition;
        }
        if (wood6Selected && !wood6Used )
        {
            wood6Selected = false;
            wood6.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood6.transform.position = savedPosition;
        }
        if (wood7Selected && !wood7Used )
        {
            wood7Selected = false;
            wood7.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood7.transform.position = savedPosition;
        }
        if (wood8Selected && !wood8Used )
        {
            wood8Selected = false;
            wood8.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood8.transform.position = savedPosition;
        }
        if (wood9Selected && !wood9Used )
        {
            wood9Selected = false;
            wood9.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood9.transform.position = savedPosition;
        }
        if (wood10Selected && !wood10Used )
        {
            wood10Selected = false;
            wood10.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood10.transform.position = savedPosition;
        }
        if (wood11Selected && !wood11Used )
        {
            wood11Selected = false;
            wood11.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood11.transform.position = savedPosition;
        }
        if (wood12Selected && !wood12Used )
        {
            wood12Selected = false;
            wood12.GetComponent<Animator>().enabled = true;

            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            wood12.transform.position = savedPosition;
        }
        if (pailSelected && !pailUsed)
        {
            pailSelected = false;
            // DORestart(true) restarts, with delays, the tweens still alive on the pail's
            // transform, so the pulse paused at grab runs again.
            pail.transform.DORestart(true);
            // The hint shown at grab is hidden again until the pail is grabbed once more.
            GameObject.Find("indication-hand").GetComponent<SpriteRenderer>().enabled = false;
            pail.transform.position = savedPosition;
        }

    }

}
