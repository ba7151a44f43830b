/*
 * Records level progress in PlayerPrefs under keys like "unlocked2" and "stars1"; s is the last
 * awakened instance.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static LevelManager s;

	public int selectedLevel;

	void Awake() {

		s = this;
	}

	public void unlock(int level) {

		PlayerPrefs.SetInt("unlocked" + level, 1);
	}

	public void updateStars(int level, int stars) {

		// A lower or equal count never overwrites, and a missing key reads 0.
		if(stars > PlayerPrefs.GetInt("stars" + level)) { PlayerPrefs.SetInt("stars" + level, stars); }
	}

	public void saveData() {

		PlayerPrefs.Save();
	}
}
