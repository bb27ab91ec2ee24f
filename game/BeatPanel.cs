/*
 * Fills the game-over panel with the selected team's flag, score, high score and overs, then runs
 * a timed sequence. Update advances a bar over delayCount seconds, the ad state changes at that
 * point, and a second later the buttons appear and game time is frozen. Restart and Home unfreeze
 * time before loading a scene. load must be called to start the sequence, and it also sends a
 * score-bucket analytics event and, on Android devices, may open sharing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BeatPanel : MonoBehaviour {

	public Image flag;
	public Text countryName,score,balls,hs;
	public GameObject Buttons,shareButton;
	public Image loadBar;
	/// <summary>
	/// Seconds before the ad call; the buttons appear one second later.
	/// </summary>
	float delayCount =4.0f;




	void loadAd() {
		AdConstants.currentState = AdConstants.States.OnGameOver;

		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdController> ().ChangeState ();


	}

	public void load() {
		MenuManger.instance.displayRemoveAds = true;
		Buttons.SetActive (false);

		flag.sprite = MenuManger.instance.cFlag [GameConstants.getMySelectedTeam()];
		score.text = "Score "+ GameManager.instance.score;
		hs.text = "High Score "+ GameConstants.getBest();
		balls.text ="Overs " + GameManager.instance.overno +"."+ GameManager.instance.ballno  ;
		loadBar.gameObject.SetActive (true);
		// Reset to empty so Update refills it from zero; with delayCount 4 each frame adds
		// deltaTime/4, so the bar reaches 1 after about four seconds.
		loadBar.fillAmount = 0.0f;
		GameConstants.saveCoin (20);

		Invoke("loadAd", delayCount);
		Invoke ("enableShareButton",delayCount + 1.0f);

		// Equal counts too, so matching the stored best also triggers sharing; never in the
		// editor, and only on Android.
		if (GameManager.instance.score >= GameConstants.getBest() && Application.isEditor == false) {
			if (Application.platform == RuntimePlatform.Android) {
				
				Debug.Log ("Share my score to social media....");
				GetComponent<NativeShareScript>().ShareBtnPress();


			}
		}


		// Each score lands in one bucket, e.g. 45 reports "30-49"; a negative score sends nothing.
		if ((GameManager.instance.score >= 0) && (GameManager.instance.score < 10)) {

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("Score", "0-9");
			UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);

		}


		else
		if ((GameManager.instance.score >= 10) && (GameManager.instance.score < 30)) {

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("Score", "10-29");
			UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);
		}else
		if ((GameManager.instance.score >= 30) && (GameManager.instance.score < 50)) {

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("Score", "30-49");
			UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);
		}
        else if ((GameManager.instance.score >= 50) && (GameManager.instance.score < 80)) {

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("Score", "50-79");
            UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);
        }
        else if ((GameManager.instance.score >= 80) && (GameManager.instance.score < 100)) {

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("Score", "80-99");
            UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);
        }
        else if ((GameManager.instance.score >= 100)) {

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("Score", "Top-100+");
            UnityEngine.Analytics.Analytics.CustomEvent("Beat Your Best", parameters);
        }


    }

	void enableShareButton() {
		Buttons.SetActive (true);
		loadBar.gameObject.SetActive (false);
		// Runs after both Invoke calls have fired, since Invoke follows scaled time; from here
		// deltaTime is zero, so the bar stops too.
		Time.timeScale = 0.0f;
	}


	public void onRestart() {

		// Restored before loading, otherwise the next scene would start frozen.
		Time.timeScale = 1.0f;

		MenuManger.instance.changeState (MenuManger.MenuState.LOADING);
		Application.LoadLevel ("GamePlay");

	}
	public void onHome() {

		Time.timeScale = 1.0f;

		MenuManger.instance.changeState (MenuManger.MenuState.LOADING);
		Application.LoadLevel ("MainMenu");
	}
	// Update is called once per frame
	void Update () {


			if (loadBar.fillAmount < 1.0f) {
				loadBar.fillAmount += Time.deltaTime / delayCount;
			} 
	}
}
