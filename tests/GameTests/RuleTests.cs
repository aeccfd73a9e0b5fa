/*
 * Checks three rules that the play-throughs rest on. An item dropped away from its target goes
 * back, a button with a hidden sprite ignores taps, and the last grid item tapped picks the box.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the play-throughs rest on.
public class RuleTests : GameTest {

	[Fact]
	public void AnItemDroppedInTheWrongPlaceGoesBackWhereItWasPickedUp () {
		Load ("Scene4");
		Still ("btnOn");
		Place ("indication-hand2", -1, -1);
		Player.Wait (5);
		Vector3 tray = At ("tray");
		// The tray is dropped at (3, 3), away from the hint at (-1, -1), so it must return exactly
		// to where it was picked up.
		Drag ("tray", new Vector3 (3, 3, 0));
		Assert.Equal (tray, At ("tray"));
		Drag ("tray", At ("indication-hand2"));
		// Even on the right spot the tray settles at (-3.01, 0.15), not at the drop point.
		Assert.Equal (new Vector3 (-3.01f, 0.15f, 0), At ("tray"));

		SelectionScene.chocolateSelection = 1;
		Load ("Scene8");
		LayOutPacking ();
		Player.Wait (8.5f);
		Choose ("btnBox", "listOfGridBoxes 1");
		Vector3 product = At ("packeted-chocolate1");
		Drag ("packeted-chocolate1", new Vector3 (3, -3, 0));
		Assert.Equal (product, At ("packeted-chocolate1"));
		Assert.True (GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void AButtonThatIsNotYetShownDoesNotReact () {
		Load ("Scene5");
		Hide ("btnTab", "btnNext");
		Place ("btnNext", 4, 3);
		// Both taps land on disabled sprites, and even 120 frames later the scene has not changed.
		Tap ("btnTab");
		Tap ("btnNext");
		Player.Wait (2);
		Assert.Equal ("Scene5", Scene);

		Load ("LastScene");
		Hide ("btnHome");
		Tap ("btnHome");
		Player.Wait (2);
		Assert.Equal ("LastScene", Scene);
		Assert.DoesNotContain ("sound clickSound", Lines);
	}

	[Fact]
	public void TheChosenGridItemPicksTheMatchingBox () {
		SelectionScene.chocolateSelection = 1;
		Load ("Scene8");
		LayOutPacking ();
		Player.Wait (8.5f);
		Tap ("btnBox");
		Player.Wait (0.5f);
		Tap ("listOfGridBoxes 1");
		Player.Wait (0.5f);
		Tap ("listOfGridBoxes 2");
		Player.Wait (0.9f);
		Drag ("packeted-chocolate1", At ("indication-hand2"));
		Player.Wait (1);
		Assert.False (GameObject.Find ("indication-hand").GetComponent<SpriteRenderer> ().enabled);
		Scene8 packing = Script<Scene8> ();
		// Tapping item 2 gives a selection of 1 and shows listOfBoxes[1] alone, because the grid
		// items are named from 1 and the boxes are indexed from 0.
		Assert.Equal (1, Scene8.boxSelection);
		Assert.Same (packing.listOfBoxes [1], Scene8.box);
		Assert.Equal (new [] { false, true, false }, packing.listOfBoxes.Select (b => b.activeSelf));
	}
}
