// Stand-in for the DorbeVan banner-ad plug-in: an ad service is not rebuilt here. It shows no ad and
// only records, in the player's log, the banner that it was asked to show.
using UnityEngine;

public class DorbeVan {

	public enum TeldetixAdPostion { bottomright, bottomleft, TopRight, BottomCenter, MiddleBottom }

	public static void ShowAddBanner (TeldetixAdPostion position) {
		Player.Log ("banner " + position);
	}
}
