using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's HUD: score, overs, target, the two batters, the delivery and shot names.
/// </summary>
public class HudManager : MonoBehaviour {

	public static HudManager instance = null;

	public Text bating, bowling, countryname, target, score, play1, play2, overs, hitValue;
	public Slider hinter;
	public Image flag;
	// Child 0 of play1 and play2 marks the striker.
	public GameObject titorialText, bostButton, fullHud, tar, hs, dess;

	// Shot feedback: 0 nothing, 1 shot tried while hitting was off, 2 ball met, 3 missed.
	string[] hitTexts = { "", "Not ready", "Good hit", "Missed" };

	void Awake () {
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
	}

	public void setOverState (string state) {
		overs.text = state;
	}

	public void sethitValue (int n) {
		hitValue.text = hitTexts [n];
	}

	public void updateCFlag (int team) {
		flag.sprite = MenuManger.instance.cFlag [team];
	}

	/// <summary>
	/// The first game plays the lessons, starting at PULL; every other game plays without them.
	/// </summary>
	public void doTitorial () {
		if (GameConstants.getTiturial () == 0) {
			TitorialManager.instance.state = TitorialManager.TitiralState.PULL;
		} else {
			TitorialManager.instance.state = TitorialManager.TitiralState.NONE;
		}
	}

	/// <summary>
	/// Saves the tutorial as done and goes on with the match at full speed.
	/// </summary>
	public void endtiroial () {
		GameConstants.saveTiturial (1);
		TitorialManager.instance.state = TitorialManager.TitiralState.NONE;
		titorialText.SetActive (false);
		Time.timeScale = 1.0f;
		GameManager.instance.startMatch ();
	}
}
