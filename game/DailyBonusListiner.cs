/*
 * Shows the daily bonus rows and lets the player claim them in order. The stored bonus count picks
 * the row to animate and sets how many earlier rows are coloured green. btn_claim reads a day
 * number from the pressed object's name and pays out only when that day follows the stored count.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusListiner : MonoBehaviour {


	public Text mycoins;
	public GameObject[] rows;

	void Start () {
		
	}

	/// <summary>
	/// Animators are switched off on every row first so that afterwards only the current row's
	/// three children animate.
	/// </summary>
	public void refresh () {
		mycoins.text = GameConstants.getCoin() + "";

		foreach (GameObject item in rows) {
			item.transform.GetChild (0).transform.gameObject.GetComponent<Animator>().enabled = false;
			item.transform.GetChild (1).transform.gameObject.GetComponent<Animator>().enabled = false;
			item.transform.GetChild (2).transform.gameObject.GetComponent<Animator>().enabled = false;


		}


		rows[GameConstants.getDailyBonus()].transform.GetChild (0).transform.gameObject.GetComponent<Animator>().enabled = true;
		rows[GameConstants.getDailyBonus()].transform.GetChild(1).transform.gameObject.GetComponent<Animator>().enabled = true;
		rows [GameConstants.getDailyBonus()].transform.GetChild (2).transform.gameObject.GetComponent<Animator>().enabled = true;

		// Rows below the stored count were claimed, e.g. count 2 colours rows 0 and 1.
		for (int i = 0; i < GameConstants.getDailyBonus(); i++) {
			Debug.Log ("i" + i);
			rows [i].transform.GetChild (0).transform.gameObject.GetComponent<Image>().color = Color.green;


			rows [i].transform.GetChild (1).transform.gameObject.GetComponent<Image>().color = Color.green;
			rows [i].transform.GetChild (2).transform.gameObject.GetComponent<Image>().color = Color.green;


			}

	}

	public void btn_claim(GameObject me) {
		int id = int.Parse (me.name);
		// Button "1" pays only at count 0, "2" only at count 1, and so on; any other pairing does
		// nothing.
		if (id == 1 && GameConstants.getDailyBonus() == 0 ) {

			GameConstants.saveCoin (10);
			GameConstants.saveDailyBonus (1);
			MenuManger.instance.btn_back ();

		} else if (id == 2 && GameConstants.getDailyBonus() == 1 ) {

			GameConstants.saveCoin (20);
			GameConstants.saveDailyBonus (2);
			MenuManger.instance.btn_back ();
		} else if (id == 3 && GameConstants.getDailyBonus() == 2 ) {

			GameConstants.saveCoin (30);
			GameConstants.saveDailyBonus (3);
			MenuManger.instance.btn_back ();
		} else if (id == 4 && GameConstants.getDailyBonus() == 3 ) {

			GameConstants.saveCoin (40);
			GameConstants.saveDailyBonus (3);
			MenuManger.instance.btn_back ();
		}
	}

	void Update () {
		
	}
}
