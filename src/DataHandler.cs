using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs: the stars won on each level, the unlocked level
/// index and the high score. Each reads 0 until it is first stored, and an unlocked index of 0
/// opens level 1 alone.
/// </summary>
public class DataHandler {

	public static int GetLevelStar (int level) {
		return PlayerPrefs.GetInt("LevelStar" + level);
	}

	public static void SetLevelStar (int level, int star) {
		PlayerPrefs.SetInt("LevelStar" + level, star);
		PlayerPrefs.Save();
	}

	public static int GetUnLockLevel () {
		return PlayerPrefs.GetInt("UnLockLevel");
	}

	public static void SetUnLockLevel (int level) {
		PlayerPrefs.SetInt("UnLockLevel", level);
		PlayerPrefs.Save();
	}

	public static int GetHighScore () {
		return PlayerPrefs.GetInt("HighScore");
	}

	public static void SetHighScore (int score) {
		PlayerPrefs.SetInt("HighScore", score);
		PlayerPrefs.Save();
	}
}
