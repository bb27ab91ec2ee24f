using UnityEngine;

/// <summary>
/// The saved settings and counters, kept in PlayerPrefs.
/// </summary>
public static class GameConstants {

	// A target and an over count for each of the ten challenge buttons.
	public static int[] challangeTarget = { 12, 18, 24, 30, 36, 42, 48, 54, 60, 72 };
	public static int[] challangeOver = { 1, 2, 2, 3, 3, 4, 4, 5, 5, 6 };

	public static int getMySelectedTeam () {
		return PlayerPrefs.GetInt ("MySelectedTeam", 0);
	}

	public static int getEnemySelectedTeam () {
		return PlayerPrefs.GetInt ("EnemySelectedTeam", 0);
	}
	public static void saveEnemySelectedTeam (int n) {
		PlayerPrefs.SetInt ("EnemySelectedTeam", n);
	}

	public static int getBest () {
		return PlayerPrefs.GetInt ("Best", 0);
	}
	public static void saveBest (int n) {
		PlayerPrefs.SetInt ("Best", n);
	}

	public static int getCoin () {
		return PlayerPrefs.GetInt ("Coin", 0);
	}
	// Adds to the coins already saved.
	public static void saveCoin (int n) {
		PlayerPrefs.SetInt ("Coin", getCoin () + n);
	}

	public static int getChallange () {
		return PlayerPrefs.GetInt ("Challange", 0);
	}
	public static void saveChallange (int n) {
		PlayerPrefs.SetInt ("Challange", n);
	}

	public static int getDailyBonus () {
		return PlayerPrefs.GetInt ("DailyBonus", 0);
	}
	public static void saveDailyBonus (int n) {
		PlayerPrefs.SetInt ("DailyBonus", n);
	}

	public static int getMatchWin () {
		return PlayerPrefs.GetInt ("MatchWin", 0);
	}
	public static void saveMatchWin (int n) {
		PlayerPrefs.SetInt ("MatchWin", n);
	}

	public static int getMatchLose () {
		return PlayerPrefs.GetInt ("MatchLose", 0);
	}
	public static void saveMatchLose (int n) {
		PlayerPrefs.SetInt ("MatchLose", n);
	}

	public static int getFour () {
		return PlayerPrefs.GetInt ("Four", 0);
	}
	public static void saveFour (int n) {
		PlayerPrefs.SetInt ("Four", n);
	}

	public static int getSix () {
		return PlayerPrefs.GetInt ("Six", 0);
	}
	public static void saveSix (int n) {
		PlayerPrefs.SetInt ("Six", n);
	}

	// Sound and music are on unless saved off (0).
	public static int getSound () {
		return PlayerPrefs.GetInt ("Sound", 1);
	}
	public static int getMusic () {
		return PlayerPrefs.GetInt ("Music", 1);
	}

	// 0 until the first game's tutorial is done.
	public static int getTiturial () {
		return PlayerPrefs.GetInt ("Titurial", 0);
	}
	public static void saveTiturial (int n) {
		PlayerPrefs.SetInt ("Titurial", n);
	}

	// The overs of a quick match, and its difficulty from 1 to 3.
	public static int getOver () {
		return PlayerPrefs.GetInt ("Over", 2);
	}
	public static int getDifficulty () {
		return PlayerPrefs.GetInt ("Difficulty", 1);
	}
}
