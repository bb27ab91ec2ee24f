using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu canvas. It is kept across scene loads, the first copy winning as with SoundManager, so
/// it carries the mode chosen in the main menu into GamePlay.
/// </summary>
public class MenuManger : MonoBehaviour {

	public static MenuManger instance = null;

	public enum MenuState {
		MAINMENU,
		CHALLANGE,
		DAILYBONUS,
		LOADING,
		UNLOCK,
		ALERT,
		HUD,
		SPLASH,
		LOST,
		WIN
	}
	public MenuState state;
	Stack<MenuState> history = new Stack<MenuState> ();

	public bool displayRemoveAds;
	public bool inChallange, inBeat;
	public int challangeno;
	public Sprite[] cFlag;
	public Material enemydress, enemykit;
	public GameObject mainMenuPanel, challangePanel, dailyBonusPanel, alertPanel, unlockPanel, loadingPanel, splashPanel, beatPanel, ScoreBoardPanel;
	public Text splashText;
	// Seconds the splash shows before the next delivery.
	public float splashTime = 1.5f;

	// Eleven batters for each team of GameManager.cNames.
	public string[,] myTeams = new string[14, 11];

	void Awake () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
			for (int t = 0; t < 14; t++) {
				for (int b = 0; b < 11; b++) {
					myTeams [t, b] = "Batter " + (b + 1);
				}
			}
		} else if (instance != this) {
			Destroy (gameObject);
		}
		// MainMenu builds a copy at each load, so the kept canvas shows its main menu again.
		instance.changeState (MenuState.MAINMENU);
	}

	/// <summary>
	/// Shows the state's panel alone; HUD is the game's own canvas. From LOST or WIN only LOADING
	/// moves on, so a late HUD change cannot cover the result.
	/// </summary>
	public void changeState (MenuState s) {
		if ((state == MenuState.LOST || state == MenuState.WIN) && s != MenuState.LOADING) {
			return;
		}
		if (s == MenuState.MAINMENU) {
			history.Clear ();
		} else {
			history.Push (state);
		}
		state = s;
		mainMenuPanel.SetActive (s == MenuState.MAINMENU);
		challangePanel.SetActive (s == MenuState.CHALLANGE);
		dailyBonusPanel.SetActive (s == MenuState.DAILYBONUS);
		alertPanel.SetActive (s == MenuState.ALERT);
		unlockPanel.SetActive (s == MenuState.UNLOCK);
		loadingPanel.SetActive (s == MenuState.LOADING);
		splashPanel.SetActive (s == MenuState.SPLASH);
		beatPanel.SetActive (s == MenuState.LOST || s == MenuState.WIN);

		if (s == MenuState.CHALLANGE) {
			challangePanel.GetComponent<ChallangeMenuListiner> ().refresh ();
		}
		if (s == MenuState.DAILYBONUS) {
			dailyBonusPanel.GetComponent<DailyBonusListiner> ().refresh ();
		}
		// showScore holds the runs just scored; 3 is a wide.
		if (s == MenuState.SPLASH) {
			splashText.text = GameManager.instance.showScore == 3 ? "WIDE" : GameManager.instance.showScore + " RUNS";
			Invoke ("endSplash", splashTime);
		}
		if (s == MenuState.LOST || s == MenuState.WIN) {
			GameManager.instance.isGameRunning = false;
			beatPanel.GetComponent<BeatPanel> ().load ();
		}
	}

	// Back to the HUD and the next delivery, unless the match has ended meanwhile.
	void endSplash () {
		if (state == MenuState.SPLASH) {
			changeState (MenuState.HUD);
			GameManager.instance.startMatch ();
		}
	}

	public void btn_back () {
		MenuState s = history.Count > 0 ? history.Pop () : MenuState.MAINMENU;
		changeState (s);
		if (s != MenuState.MAINMENU) {
			history.Pop ();
		}
	}

	public void btn_quickMatch () {
		inChallange = false;
		inBeat = false;
		startMatch ();
	}

	public void btn_beatYourBest () {
		inBeat = true;
		inChallange = false;
		startMatch ();
	}

	// CLicker sets inChallange alone when a challenge is picked.
	public void btn_challanges () {
		inBeat = false;
		changeState (MenuState.CHALLANGE);
	}

	public void btn_dailyBonus () {
		changeState (MenuState.DAILYBONUS);
	}

	void startMatch () {
		changeState (MenuState.LOADING);
		Application.LoadLevel ("GamePlay");
	}
}
