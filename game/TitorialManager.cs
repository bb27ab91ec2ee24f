using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first game's lessons. NONE (value 0) is play without the tutorial.
/// </summary>
public class TitorialManager : MonoBehaviour {

	public static TitorialManager instance = null;

	public enum TitiralState {
		NONE,
		start,
		TAP,
		PULL,
		SWEEP,
		COVER,
		CUT,
		DRIVE,
		DONE,
		droptut
	}
	public TitiralState state;

	void Awake () {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Writes the lesson's swipe, the one GameManager.playBatsMan accepts, into the tutorial text.
	/// </summary>
	public void setText () {
		string t = "";
		if (state == TitiralState.PULL) {
			t = "Swipe right, long and flat, to pull for six";
		} else if (state == TitiralState.SWEEP) {
			t = "Swipe right and up to sweep";
		} else if (state == TitiralState.COVER) {
			t = "Swipe left and up to drive through cover";
		} else if (state == TitiralState.CUT) {
			t = "Swipe left and down to cut";
		} else if (state == TitiralState.DRIVE) {
			t = "Swipe right and down to drive";
		} else if (state == TitiralState.DONE) {
			t = "Tutorial complete! Tap below to play";
		}
		HudManager.instance.titorialText.GetComponent<Text> ().text = t;
	}
}
