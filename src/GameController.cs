/*
 * Holds one level's running state in a static instance that other scripts read and update. While
 * the state is play, LateUpdate decides between a win and a game over. A win turns the score into
 * stars and saves progress after a short delay, and either outcome may show an interstitial ad a
 * few seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other components can reach it from their own Start.
	/// </summary>
	public static GameController s;

	public int level;
	public int totalBall;
	public int shootedBall;
	public int score;
	public int maxPossibleScore;
	public int stars;
	public int totalEnemies;
	public int movingObjects;
	public State state;

	void Awake() {

		s = this;

		Time.timeScale = 1;
		Application.targetFrameRate = 60;

		Resources.UnloadUnusedAssets();
	}

	void Start() {

		state = State.start;

		maxPossibleScore += totalBall * 3000;

		if(Random.Range(0, 2) == 0) {

			SoundController.s.play(3);
		} else {

			SoundController.s.play(4);
		}

		level = LevelManager.s.selectedLevel;

		GoogleAnalyticsController.s.sendScreen("Level " + level);
	}

	void LateUpdate() {

		if(state == State.play) {

			if(totalEnemies <= 0) {

				calculateStars();
				state = State.win;

				if(IsInvoking()) { CancelInvoke(); }
				GoogleAnalyticsController.s.sendScreen("Win Level " + level );
				Invoke("showAds", Random.Range(4, 7));

			} else if(totalBall <= 0  && shootedBall <= 0 && movingObjects <= 0 && totalEnemies > 0) {

				// A loss needs no balls left to shoot or in flight, nothing still moving, and at
				// least one enemy left.
				state = State.gameover;

				if(IsInvoking()) { CancelInvoke(); }
				GoogleAnalyticsController.s.sendScreen("Gameover Level " + level );
				Invoke("showAds", Random.Range(4, 7));
			}
		}
	}

	public void restartGame() {

		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}


	private void calculateStars() {

		this.score += this.totalBall * 3000;

	    // For example, a score of 6000 out of a maximum of 9000 is about 66.7 percent, which gives
	    // three stars.
	    float percentage = ((float)this.score / this.maxPossibleScore) * 100f;

	    if (percentage >= 65.0f) { this.stars = 3; }
	    else if (percentage < 65.0f && percentage >= 35.0f) { this.stars = 2; }
	    else { this.stars = 1; }

		StartCoroutine(saveLevel(this.stars));
	}

	IEnumerator saveLevel(int stars) {

		yield return new WaitForSeconds(0.25f);
		LevelManager.s.unlock(level + 1);
		LevelManager.s.updateStars(level, stars);
		LevelManager.s.saveData();

		yield return null;
	}

	private void showAds() {

		// There is one chance in three of showing an ad, split evenly between the two ad networks.
		if(Random.Range(0, 3) == 0) {

			if(Random.Range(0, 2) == 0) { ChartboostController.s.showInterstitial(); }
			else { AdmobController.s.showInterstitial(); }
		}
	}

	public enum State {
		
		start,
		play,
		paused,
		win,
		gameover,
	}
}
