using System.Linq;
using UnityEngine;
using Xunit;

// One play-through for each scene, as a child would play it.
public class FlowTests : GameTest {

	[Fact]
	public void TitleOpensStorePagesAndPlayGoesThroughLoadingToTheFarm () {
		Load ("MainScene");
		Assert.Contains ("banner bottomright", Lines);
		Player.Wait (3);
		Assert.Equal (-1.43f, At ("car").x, 3);
		Place ("btnRateUs", 3, -2);
		Place ("btnMoreFun", -3, -2);
		Place ("playButton", 0, -2);
		Tap ("btnRateUs");
		Tap ("btnMoreFun");
		Player.Wait (2);
		Assert.Equal (new [] { "url https://play.google.com/store/apps/details?id=com.example.sampleapp", "url https://play.google.com/store/apps/developer?id=ExampleStudio" }, Lines.Where (l => l.StartsWith ("url ")));
		Assert.Equal ("MainScene", Scene);
		Tap ("playButton");
		Assert.Equal (new [] { "sound clickSound", "particles Liberate_02 Butterfly" }, Lines.TakeLast (2));
		Player.Wait (1.4f);
		Assert.Equal ("MainScene", Scene);
		Player.Wait (0.2f);
		Assert.Equal ("LoadingScene", Scene);
		Assert.Equal (1, LoadingScene.SceneNumber);
		Player.Wait (1.6f);
		Assert.Equal ("Scene1", Scene);
	}

	[Fact]
	public void MilkMachineFillsAndPoursTheJarThenNextGoesThroughScene3ToScene4 () {
		Load ("Scene2");
		Hide ("btnNext");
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
		Assert.Equal (new Vector3 (0.37f, -1.4f, 0), At ("machine"));
		Player.Wait (1);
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
		float running = At ("line").x;
		Assert.True (running > 0);
		Player.Wait (1.5f);
		float stopped = At ("line").x;
		Assert.True (stopped > running);
		Player.Wait (1);
		Assert.Equal (stopped, At ("line").x);
		Drag ("tray", At ("indication-hand2"));
		Player.Wait (2);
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
		Assert.Equal (selection, SelectionScene.chocolateSelection);
		Player.Wait (1.6f);
		Assert.Equal (scene, Scene);
	}

	[Fact]
	public void HelicopterDropsTheGiftsAndHomeResetsThePacking () {
		Scene8.countProcess = 3;
		Scene8.boxSelection = 2;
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
	}

	[Fact]
	public void EscapeGoesBackToTheTitleAndStopsTheMusic () {
		Load ("Scene5");
		GameObject music = GameObject.Find ("bgSound");
		Object.DontDestroyOnLoad (music);
		Player.Key (KeyCode.Escape);
		Player.Frame ();
		Assert.Equal ("MainScene", Scene);
		Assert.True (music == null);
	}
}
