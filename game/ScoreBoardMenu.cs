using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The batting card: one entry per batter, which GameManager updates as the match goes.
/// </summary>
public class ScoreBoardMenu : MonoBehaviour {

	public class Entry {
		public string name;
		public int score, nOfballs, status;
	}

	public Entry[] entries = new Entry[11];
	public Text[] rows;

	/// <summary>
	/// Clears every entry and puts the selected team's batters on the board.
	/// </summary>
	public void refreshAllEntry () {
		for (int i = 0; i < entries.Length; i++) {
			entries [i] = new Entry ();
			entries [i].name = MenuManger.instance.myTeams [GameConstants.getMySelectedTeam (), i];
		}
	}

	// Runs only while the board is shown; status 1 is out.
	void Update () {
		for (int i = 0; i < rows.Length && entries [i] != null; i++) {
			rows [i].text = entries [i].name + " " + entries [i].score + " (" + entries [i].nOfballs + ") " + (entries [i].status == 1 ? "out" : "not out");
		}
	}
}
