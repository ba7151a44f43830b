/*
 * Builds a level scene by hand and plays it through the Unity stubs. scene, run by
 * SceneManager.LoadScene, adds managers, two enemies each with a disabled polygon collider on a
 * child body, and a HUD Text per GetGameControllerValue.Value. frame pumps one stub frame and logs
 * the HUD. Main shoots, hits and kills each enemy, shows a win panel, restarts and ends with no
 * balls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DragonBones;

// Plays the engine's part.
public static class Example {

	static GameObject[] enemies;
	static Text[] labels;

	static void scene(string name) {

		var managers = new GameObject("managers");
		managers.AddComponent<LevelManager>().selectedLevel = 1;
		managers.AddComponent<AudioSource>();
		managers.AddComponent<SoundController>().clips = Enumerable.Range(0, 5).Select(i => new AudioClip("sound" + i)).ToArray();
		managers.AddComponent<GameController>().totalBall = 3;
		enemies = Enumerable.Range(0, 2).Select(_ => {

			var enemy = new GameObject("enemy");
			enemy.AddComponent<UnityArmatureComponent>();
			enemy.AddComponent<CircleCollider2D>();
			enemy.AddComponent<EnemyController>();
			enemy.AddComponent<EnableBodyCollidersOnTrigger>();
			var body = new GameObject("body", enemy.transform);
			body.AddComponent<PolygonCollider2D>().enabled = false;
			body.AddComponent<EnemyAnimationController>();
			return enemy;
		}).ToArray();
		labels = System.Enum.GetValues<GetGameControllerValue.Value>().Select(value => {

			var label = new GameObject("label");
			var hud = label.AddComponent<GetGameControllerValue>();
			hud.value = value;
			hud.addText = value + ": ";
			return label.AddComponent<Text>();
		}).ToArray();
	}

	static void frame() {

		MonoBehaviour.frame();
		Debug.Log("HUD " + string.Join(", ", labels.Select(label => label.text)));
	}

	public static GameController start() {

		// This must be set before LoadScene, which calls build at once.
		SceneManager.build = scene;
		SceneManager.LoadScene("Level");
		return play();
	}

	static GameController play() {

		// The frame runs first so the new behaviours are awake and started before the state is
		// forced to play.
		frame();
		GameController.s.state = GameController.State.play;
		return GameController.s;
	}

	public static void Main() {

		var game = start();
		game.totalBall--;
		game.shootedBall++;
		foreach(var enemy in enemies) {

			// The stub passes null as the collider if the method takes one.
			enemy.GetComponent<EnableBodyCollidersOnTrigger>().SendMessage("OnTriggerEnter2D");
			Debug.Log("hit: circle " + enemy.GetComponent<CircleCollider2D>().enabled + ", body polygon " + enemy.transform.GetChild(0).GetComponent<PolygonCollider2D>().enabled);
			var armature = enemy.GetComponent<UnityArmatureComponent>().animation;
			armature.Play("Kick");
			armature.isCompleted = true;
			frame();
			enemy.GetComponent<EnemyController>().die();
			// This adds 1500 per enemy, 3000 for both.
			game.score += 1500;
		}
		frame();
		var panel = new GameObject("winPanel");
		panel.AddComponent<Animator>();
		panel.AddComponent<AnimatorTrigger>().triggerName = "winUI";
		frame();
		game.restartGame();
		// After the restart, no balls remain for the last frame.
		play().totalBall = 0;
		frame();
	}
}
