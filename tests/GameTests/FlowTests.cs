using System.Linq;
using UnityEngine;
using Xunit;

// One play-through for each scene, as a child would play it.
public class FlowTests : GameTest {

	[Fact]
	public void TitleOpensStorePagesAndPlayGoesThroughLoadingToTheFarm () {
		Load ("MainScene");
		// The banner line is already in the log after the single load frame, and its text is the
		// enum member's name.
		Assert.Contains ("banner bottomright", Lines);
		Player.Wait (3);
		// With a precision of 3, both values are rounded to 0.001 before they are compared, so
		// -1.4304 would still pass.
		Assert.Equal (-1.43f, At ("car").x, 3);
		// The buttons are spread apart because all three placeholders start at the origin, and one
		// tap would otherwise fall on every one of them.
		Place ("btnRateUs", 3, -2);
		Place ("btnMoreFun", -3, -2);
		Place ("playButton", 0, -2);
		Tap ("btnRateUs");
		Tap ("btnMoreFun");
		Player.Wait (2);
		// Only the url lines are compared, in order: the rate page first, then the more-fun page,
		// and no other url.
		Assert.Equal (new [] { "url https://play.google.com/store/apps/details?id=com.example.sampleapp", "url https://play.google.com/store/apps/developer?id=ExampleStudio" }, Lines.Where (l => l.StartsWith ("url ")));
		Assert.Equal ("MainScene", Scene);
		Tap ("playButton");
		Assert.Equal (new [] { "sound clickSound", "particles Liberate_02 Butterfly" }, Lines.TakeLast (2));
		// 1.4 s is 84 frames and 0.2 s is 12 more, so the scene change is expected between 1.4 s
		// and 1.6 s after the tap.
		Player.Wait (1.4f);
		Assert.Equal ("MainScene", Scene);
		Player.Wait (0.2f);
		Assert.Equal ("LoadingScene", Scene);
		// GameTest sets this static to 0 before each test, so the value of 1 must have been set on
		// the way from the title.
		Assert.Equal (1, LoadingScene.SceneNumber);
		Player.Wait (1.6f);
		Assert.Equal ("Scene1", Scene);
	}

	[Fact]
	public void FarmFromDiggingThroughSowingBuildingAndPickingToNext () {
		Load ("Scene1");
		// Hide turns off the placeholder's sprite and Still its animator, as these buttons are in
		// the scene from the start.
		Hide ("btnNext", "indicationForFruits");
		Still ("btnNext");
		// Attach makes the front sprite a child at the shovel's own point, so it moves with the
		// shovel.
		Attach ("shovalFront", "shoval");
		Attach ("shovel2-front", "shovalForDigging");
		string [] holes = { "hole1ForStrawbery", "hole2ForStrawbery", "hole1ForDates", "hole2ForDates", "hole1ForApple", "hole2ForApple", "hole1ForWeat", "hole2ForWeat", "hole1ForTubwell", "hole2ForTubwell" };
		// The holes lie in a row at y = -3, from x = -4 for the first strawberry hole to x = 5 for
		// the second tubwell hole.
		for (int i = 0; i < holes.Length; i++)
			Place (holes [i], i - 4, -3);
		Place ("mid-diginf", 1.4f, 1);
		Player.Wait (1);
		Player.Down (-1.69f, 0);
		// Eight moves during one held touch, 66 frames apart, visit x = -4 to 3, the eight crop
		// holes, and leave the tubwell holes at 4 and 5 for later.
		for (int i = 0; i < 8; i++) {
			Player.Move (i - 4, -3);
			Player.Wait (1.1f);
		}
		Player.Up ();
		Assert.Equal (8, Lines.Count (l => l == "sound digSound"));
		Player.Wait (3.6f);
		foreach (string packet in new [] { "seedPacketForStrawbery", "seedPacketForDates", "seedPacketForApple", "seedPacketForWeat" }) {
			// At is read just before each drag, so each packet goes to wherever the hint hand is
			// at that moment.
			Drag (packet, At ("indication-hand"));
			Player.Wait (8.7f);
		}
		Assert.Equal (4, Lines.Count (l => l == "sound dropSound"));
		// A second held touch visits the two tubwell holes at x = 4 and 5.
		Player.Down (2.85f, 0);
		Player.Move (4, -3);
		Player.Wait (1.1f);
		Player.Move (5, -3);
		Player.Up ();
		Player.Wait (4.7f);
		Assert.Contains ("sound time to made the well", Lines);
		foreach (string stone in new [] { "stoneLayer1", "stoneLayer2", "stoneLayer3" }) {
			Drag (stone, At ("hole2ForTubwell"));
			Player.Wait (1.7f);
		}
		Drag ("slide", At ("indication-hand"));
		Player.Wait (1.9f);
		Player.Down (3.51f, 0);
		Player.Move (1.4f, 1);
		Player.Move (2.76f, -1.84f);
		Player.Up ();
		Player.Wait (11.2f);
		// Every drag starts at the origin; the first seven go to wherever the hint hand is after
		// the touch frame, and the rest go to wood7 through wood10 and then to wood7 once more.
		string [] woodTargets = { null, null, null, null, null, null, null, "wood7", "wood8", "wood9", "wood10", "wood7" };
		for (int i = 0; i < 12; i++) {
			Player.Down (0, 0);
			Vector3 target = At (woodTargets [i] ?? "indication-hand");
			Player.Move (target.x, target.y);
			Player.Up ();
		}
		Drag (new Vector3 (0, 0, 0), At ("wood3"));
		Assert.Same (GameObject.Find ("chane2").transform, Script<Scene1> ().pail.transform.parent);
		Player.Wait (31);
		Assert.Contains ("sound time to collects the fruits", Lines);
		Tap ("indicationForFruits");
		Player.Wait (5.5f);
		Tap ("indicationForFruits");
		Player.Wait (5.5f);
		Tap ("indicationForFruits");
		Player.Wait (24);
		// AudioSource.Play logs the object's name, so this counts the plays of the object named
		// dropSound (1).
		Assert.Equal (17, Lines.Count (l => l == "sound dropSound (1)"));
		Tap ("btnNext");
		Player.Wait (1.6f);
		Assert.Equal ("Scene2", Scene);
	}

	[Fact]
	public void MilkMachineFillsAndPoursTheJarThenNextGoesThroughScene3ToScene4 () {
		Load ("Scene2");
		Hide ("btnNext");
		// The machine and the buttons are spread out, and pipe-front rides on the machine as its
		// child.
		Place ("btnMachine", 5, 3);
		Place ("machine", 8, -1.4f);
		Attach ("pipe-front", "machine");
		Place ("indication-hand", 0.37f, -1.4f);
		Place ("btnClick", 4, -3);
		Place ("indication-hand2", -4, 1);
		Player.Wait (1);
		Tap ("btnMachine");
		Player.Wait (1);
		Drag ("machine", At ("indication-hand"));
		// The positions are compared exactly, field by field, so the machine must sit on the
		// hint's very point.
		Assert.Equal (new Vector3 (0.37f, -1.4f, 0), At ("machine"));
		Player.Wait (1);
		// Twelve taps are made 30 frames apart, but the count is expected to stop at 11.
		for (int click = 1; click <= 12; click++) {
			Tap ("btnClick");
			Player.Wait (0.5f);
		}
		Assert.Equal (11, Script<Scene2> ().countProcess);
		Assert.Equal (0.9f, GameObject.Find ("milk-on-jar").transform.localScale.x, 3);
		Player.Wait (3);
		Drag ("milkJar1", At ("indication-hand2"));
		Player.Wait (12);
		Assert.Contains ("sound pourSound", Lines);
		Assert.Equal (-7, At ("milkJar2").x, 3);
		Tap ("btnNext");
		Player.Wait (1.6f);
		Assert.Equal ("Scene3", Scene);
		Tap ("btnNext");
		Player.Wait (1.6f);
		Assert.Equal ("Scene4", Scene);
	}

	[Fact]
	public void FreezerTruckTakesTheTrayWhileTheBeltRunsAndDrivesOff () {
		Load ("Scene4");
		Still ("btnOn");
		Hide ("btnGo");
		Place ("btnGo", 4, 3);
		Place ("indication-hand2", -1, -1);
		Player.Wait (3.5f);
		// The belt's x is sampled at 3.5 s, 5 s and 6 s: it must move between the first two
		// samples and not after.
		float running = At ("line").x;
		Assert.True (running > 0);
		Player.Wait (1.5f);
		float stopped = At ("line").x;
		Assert.True (stopped > running);
		Player.Wait (1);
		Assert.Equal (stopped, At ("line").x);
		Drag ("tray", At ("indication-hand2"));
		Player.Wait (2);
		// The parent is checked by reference, so the tray must be on the car before the hint is
		// tapped.
		Assert.Same (GameObject.Find ("car").transform, Script<Scene4> ().tray.transform.parent);
		Tap ("indication-hand");
		Player.Wait (2);
		Assert.Contains ("particles Gud", Lines);
		Tap ("btnGo");
		Player.Wait (5);
		Assert.Equal (8.8f, At ("car").x, 3);
		Player.Wait (1.6f);
		Assert.Equal ("Scene5", Scene);
	}

	[Fact]
	public void FreezingThenTapPutsTheTrayOnTheLineAndNextChooses () {
		Load ("Scene5");
		Hide ("btnTab", "btnNext");
		Place ("btnNext", 4, 3);
		Player.Wait (14.5f);
		Assert.Equal (1, GameObject.Find ("ice").GetComponent<SpriteRenderer> ().color.a);
		Tap ("btnTab");
		Player.Wait (16);
		Assert.Equal (-1.47f, GameObject.Find ("trey").transform.localPosition.y, 3);
		Tap ("btnNext");
		Player.Wait (1.6f);
		Assert.Equal ("SelectionScene", Scene);
	}

	[Theory]
	[InlineData ("btnIceCream", 1, "Scene7")]
	[InlineData ("btnCupCake", 2, "Scene6")]
	public void EachChoiceLoadsItsScene (string button, int selection, string scene) {
		Load ("SelectionScene");
		Place ("btnIceCream", -3, 0);
		Place ("btnCupCake", 3, 0);
		Tap (button);
		// The choice is already in the static on the tap's own frames, before any wait.
		Assert.Equal (selection, SelectionScene.chocolateSelection);
		Player.Wait (1.6f);
		Assert.Equal (scene, Scene);
	}

	[Fact]
	public void HelicopterDropsTheGiftsAndHomeResetsThePacking () {
		// Non-zero values are set here so that the home button's reset to 0 can be seen.
		Scene8.countProcess = 3;
		Scene8.boxSelection = 2;
		Load ("MainScene");
		// This holds the title's object; a destroyed Object compares equal to null in the stub, so
		// the last check asks whether it was destroyed.
		GameObject music = GameObject.Find ("bgSound");
		Load ("LastScene");
		Hide ("btnHome");
		Place ("btnHome", 5, 3);
		Player.Wait (8.5f);
		Assert.Equal (-2.63f, At ("gift1").y, 3);
		Assert.Equal (-1.2f, At ("gift2").y, 3);
		Player.Wait (7);
		Tap ("btnHome");
		Assert.Equal (0, Scene8.countProcess);
		Assert.Equal (0, Scene8.boxSelection);
		Player.Wait (1.6f);
		Assert.Equal ("MainScene", Scene);
		Assert.True (music == null);
	}

	[Theory]
	[InlineData ("Scene5")]
	[InlineData ("Scene8")]
	[InlineData ("LastScene")]
	public void EscapeGoesBackToTheTitleAndStopsTheMusic (string scene) {
		Load (scene);
		GameObject music = GameObject.Find ("bgSound");
		// The object is kept across loads, so it can only vanish if it is destroyed.
		Object.DontDestroyOnLoad (music);
		// The key's frame only requests the title, and the load happens at the start of the next
		// frame, which is why one more Frame is run.
		Player.Key (KeyCode.Escape);
		Player.Frame ();
		Assert.Equal ("MainScene", Scene);
		Assert.True (music == null);
	}

	[Fact]
	public void ThreeCupsGoThroughTheThreeMachines () {
		Load ("Scene6");
		LayOutMachines ();
		Player.Wait (3);
		// Each cup takes 8.5 + 8.5 + 5 = 22 s of waits; after the third cup the next scene comes
		// only after a further 0.5 s.
		for (int cup = 1; cup <= 3; cup++) {
			Tap ("btnOff1");
			Player.Wait (8.5f);
			Tap ("btnOff2");
			Player.Wait (8.5f);
			Assert.Equal (2.79f, At ("cup-" + cup).x, 3);
			Tap ("btnOff3");
			Player.Wait (5);
		}
		Assert.Equal ("Scene6", Scene);
		Player.Wait (0.5f);
		Assert.Equal ("Scene8", Scene);
	}

	[Fact]
	public void FourIceCreamsGoThroughTheThreeMachines () {
		Load ("Scene7");
		Assert.Contains ("banner BottomCenter", Lines);
		LayOutMachines ();
		Player.Wait (3);
		// Each jar takes 7.5 + 5.2 + 5.5 s of waits, and after the second machine each jar is
		// expected at x = 2.81.
		for (int jar = 1; jar <= 4; jar++) {
			Tap ("btnOff1");
			Player.Wait (7.5f);
			Tap ("btnOff2");
			Player.Wait (5.2f);
			Assert.Equal (2.81f, At ("chocolate-jar" + jar).x, 3);
			Tap ("btnOff3");
			Player.Wait (5.5f);
		}
		Assert.Equal (4, Script<Scene7> ().countIceCream);
		Player.Wait (0.5f);
		Assert.Equal ("Scene8", Scene);
	}

	[Theory]
	[InlineData (1, "packeted-chocolate1", "time to pack the ice cream")]
	[InlineData (2, "packeted-cupCake", "time to pack the cupcake")]
	public void ThreeRoundsOfPackingThenNext (int selection, string product, string call) {
		SelectionScene.chocolateSelection = selection;
		Load ("Scene8");
		// The spoken call is expected as the third line written since the test began.
		Assert.Equal ("sound " + call, Lines [2]);
		for (int round = 1; round <= 3; round++) {
			// Scene8 is loaded three times in all, and each load removes the root placeholders
			// along with their children, so the layout is redone every round.
			LayOutPacking ();
			Player.Wait (8.5f);
			Choose ("btnBox", "listOfGridBoxes 3");
			Drag (product, At ("indication-hand2"));
			Player.Wait (1);
			Choose ("btnBoxCover", "listOfGridBoxCovers 2", "listOfGridBoxCovers 1");
			Choose ("btnDecorationTie", "listOfGridTies 2");
			Choose ("btnSticker", "listOfGridStickers 1", "listOfGridStickers 3");
			Player.Wait (1);
			// countProcess is static, so it carries across the reloads and counts the rounds.
			Assert.Equal (round, Scene8.countProcess);
		}
		Assert.Equal (3, Lines.Count (l => l == "scene Scene8"));
		Assert.Equal (3, Lines.Count (l => l == "sound lets decorate the packing"));
		Tap ("btnNext");
		Player.Wait (1.6f);
		Assert.Equal ("LastScene", Scene);
		// The call is heard only once, even though the scene is loaded three times.
		Assert.Single (Lines, "sound " + call);
	}
}
