using UnityEngine;
using UnityEngine.UI;

public class ChallangeMenuListiner : MonoBehaviour {


	public Text coin;
	public GameObject[] Buttons;
	public RectTransform contentPanel;  // To hold the ScrollPanel
	public RectTransform scrollRect; // This panel 
	void Start () {
		AnalyticConstants.InitalCalls ();
	}


	public void SnapTo(RectTransform target)
	{
		
		Canvas.ForceUpdateCanvases();

		contentPanel.anchoredPosition =
			(Vector2)scrollRect.transform.InverseTransformPoint(contentPanel.position)
			- (Vector2)scrollRect.transform.InverseTransformPoint(target.position);
	}



	/// <summary>
	/// The listeners the last call added are removed first, so each button keeps one handler; the
	/// scene's own listeners stay.
	/// </summary>
	public void refresh () {


		foreach (GameObject item in Buttons) {

			// Child 1 of each button is its lock overlay; first every button is locked, then the
			// reached ones are opened.
			item.transform.GetChild (1).transform.gameObject.SetActive (true);
			item.GetComponent<Button> ().onClick.RemoveAllListeners ();

		}

		coin.text = GameConstants.getCoin () + "";

		Buttons[0].transform.GetChild (1).transform.gameObject.SetActive (false);
		Buttons [0].GetComponent<Button> ().onClick.AddListener (delegate {
			CLicker (Buttons[0]);
		});



		// Buttons up to the stored challenge value open, the next challenge included (button 9 is
		// opened below); index is copied so each delegate keeps its own button instead of the
		// loop's last value.
		for (int i = 1; i <= GameConstants.getChallange() && i < 9; i++) {
			int index = i;
			Buttons[i].transform.GetChild (1).transform.gameObject.SetActive (false);
			Buttons [i].GetComponent<Button> ().onClick.AddListener (delegate {
				CLicker (Buttons[index]);
			});
		}
        // From 9 on (10 once the last is won) the last button is opened instead; below 9 the
        // buttons past the current value show the alert, and the next one also goes to the unlock
        // screen.
        if (GameConstants.getChallange() < 9)
        {
            for (int i = GameConstants.getChallange() + 1; i < Buttons.Length; i++)
            {
                Buttons[i].GetComponent<Button>().onClick.AddListener(delegate {
                    addAlert();
                });
            }
            if (GameConstants.getChallange() < 9)
            {
                Buttons[GameConstants.getChallange() + 1].GetComponent<Button>().onClick.AddListener(delegate {
                    unlock();
                });
            }
        }
        else
        {
            Buttons[9].transform.GetChild(1).transform.gameObject.SetActive(false);
            Buttons[9].GetComponent<Button>().onClick.AddListener(delegate {
                CLicker(Buttons[9]);
            });
        }
        // The list snaps to the next challenge, or to the last once all are won.
        SnapTo (Buttons[Mathf.Min(GameConstants.getChallange(), 9)].GetComponent<RectTransform>()	);


	}

	public void unlock() {
		MenuManger.instance.changeState (MenuManger.MenuState.UNLOCK);
	}

	public void addAlert() {
		MenuManger.instance.changeState (MenuManger.MenuState.ALERT);
		MenuManger.instance.alertPanel.GetComponent<AlertPanel>().refresh("Clear Previous Challanges !! ");
	}


	public void setNumber(GameObject t) {

		Debug.Log ("value of button2" + (int.Parse (t.name) - 1));
		MenuManger.instance.challangeno = (int.Parse (t.name) - 1);
	}
	/// <summary>
	/// The enemy team steps through 0 to 7 and wraps, then skips one more if it equals the player's
	/// team; for example 7 with player 0 becomes 1.
	/// </summary>
	public void CLicker(GameObject t) {
		MenuManger.instance.inChallange = true;
		MenuManger.instance.changeState (MenuManger.MenuState.LOADING);
		if (GameConstants.getEnemySelectedTeam() < 7) {
			GameConstants.saveEnemySelectedTeam (GameConstants.getEnemySelectedTeam() + 1);
		} else {
			GameConstants.saveEnemySelectedTeam(0);
		}
		MenuManger.instance.enemydress.mainTexture = Resources.Load ("kits/" + GameConstants.getEnemySelectedTeam() ) as Texture2D;
		MenuManger.instance.enemykit.mainTexture = Resources.Load ("kits/0" + GameConstants.getEnemySelectedTeam()) as Texture2D;
		if (GameConstants.getEnemySelectedTeam() == GameConstants.getMySelectedTeam()) {
			if (GameConstants.getEnemySelectedTeam() < 7) {
				GameConstants.saveEnemySelectedTeam (GameConstants.getEnemySelectedTeam() + 1);
			} else {
				GameConstants.saveEnemySelectedTeam(0);
			}
			MenuManger.instance.enemydress.mainTexture = Resources.Load ("kits/" + GameConstants.getEnemySelectedTeam() ) as Texture2D;
			MenuManger.instance.enemykit.mainTexture = Resources.Load ("kits/0" + GameConstants.getEnemySelectedTeam()) as Texture2D;

		}




		AnalyticConstants.UpdateAnalytics ();
		Debug.Log ("value of button" + (int.Parse (t.name) - 1));
		Application.LoadLevel ("GamePlay");

	}

	// Update is called once per frame
	void Update () {
		
	}
}
