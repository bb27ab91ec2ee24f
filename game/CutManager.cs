using UnityEngine;

/// <summary>
/// The cutscenes: the bowler's dip after a four or a six, his celebration after a wicket and the
/// batsman's after the win.
/// </summary>
public class CutManager : MonoBehaviour {

	public static CutManager instance = null;

	public GameObject bowlerFourDip, bowlerSixDip, bowlerCelb, batCelb;
	// Seconds a celebration plays.
	public float celbTime = 2.0f;

	void Awake () {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	public void closeAllCUt () {
		bowlerFourDip.SetActive (false);
		bowlerSixDip.SetActive (false);
		bowlerCelb.SetActive (false);
		batCelb.SetActive (false);
	}

	// Umpire.reset hands a four and a six to these alone, and they score them.
	public void doBowlerFourDip () {
		closeAllCUt ();
		bowlerFourDip.SetActive (true);
		GameManager.instance.UpdateScore (4);
	}

	public void doBowlerSixDip () {
		closeAllCUt ();
		bowlerSixDip.SetActive (true);
		GameManager.instance.UpdateScore (6);
	}

	public void doBowlerCelb () {
		closeAllCUt ();
		bowlerCelb.SetActive (true);
		Invoke ("bowlerCelbDone", celbTime);
	}

	// Beat your best has no target and no over limit: it is over at its first wicket.
	void bowlerCelbDone () {
		if (MenuManger.instance.inBeat) {
			MenuManger.instance.changeState (MenuManger.MenuState.LOST);
		} else {
			GameManager.instance.startMatch ();
		}
	}

	public void doBatCelb () {
		closeAllCUt ();
		batCelb.SetActive (true);
		Invoke ("batCelbDone", celbTime);
	}

	void batCelbDone () {
		MenuManger.instance.changeState (MenuManger.MenuState.WIN);
	}
}
