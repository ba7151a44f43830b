/*
 * Adds each enemy to the game controller's enemy count and maximum score, and takes it off the
 * count when it dies.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public bool isDie;


	void Start() {

		GameController.s.totalEnemies++;
		GameController.s.maxPossibleScore += 1500;
	}

	public void die() {

		GameController.s.totalEnemies--;

		isDie = true;
	}
}
