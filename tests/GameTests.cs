/*
 * Xunit tests run the game through Example and the stubs, checking console output or
 * GameController and PlayerPrefs values. Each game test calls Example.start, which reloads the
 * scene and so clears MonoBehaviour.all, but PlayerPrefs is static and is kept between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {

	[Fact]
	public void levelIsWonThenLostAfterRestart() {

		var output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		Example.Main();
		var text = output.ToString();
		// This is a regex: the start sound is clip 3 or 4, right before the level screen is sent.
		Assert.Matches("plays sound[34]\nanalytics: Level 1\n", text);
		Assert.Contains("hit: circle False, body polygon True", text);
		Assert.Contains("plays Kick\narmature plays Iddle\n", text);
		Assert.Contains("[unlocked2, 1], [stars1, 3]\nanalytics: Win Level 1", text);
		Assert.Contains("animates winUI3", text);
		Assert.Contains("totalEnemies: 0, state: win, totalBall: 2, level: 1", text);
		Assert.Contains("analytics: Gameover Level 1", text);
	}

	[Theory]
	[InlineData(650, 3)]
	[InlineData(350, 2)]
	[InlineData(349, 1)]
	public void starsFollowTheShareOfTheBestScore(int score, int stars) {

		var game = Example.start();
		// The chained assignment zeroes balls, enemies and level.
		game.totalBall = game.totalEnemies = game.level = 0;
		game.score = score;
		// 650 and 350 of 1000 are 65% and 35%, and 349 falls just under.
		game.maxPossibleScore = 1000;
		MonoBehaviour.frame();
		Assert.Equal(stars, game.stars);
	}

	[Fact]
	public void noGameoverWhileABallFliesOrObjectsMove() {

		var game = Example.start();
		game.totalBall = 0;
		game.shootedBall = 1;
		MonoBehaviour.frame();
		game.shootedBall = 0;
		game.movingObjects = 1;
		MonoBehaviour.frame();
		Assert.Equal(GameController.State.play, game.state);
	}

	[Fact]
	public void eachBodyPartEnablesOnlyItsFirstCollider() {

		var enemy = new GameObject("enemy");
		var part = new GameObject("part", enemy.transform);
		// Three colliders sit on the child part and one on the enemy itself.
		Collider2D[] colliders = { part.AddComponent<PolygonCollider2D>(), part.AddComponent<EdgeCollider2D>(), part.AddComponent<CircleCollider2D>(), enemy.AddComponent<CircleCollider2D>() };
		colliders[0].enabled = colliders[1].enabled = colliders[2].enabled = false;
		enemy.AddComponent<EnableBodyCollidersOnTrigger>().SendMessage("OnTriggerEnter2D");
		Assert.Equal(new[] { true, false, false, false }, colliders.Select(c => c.enabled));
	}

	[Fact]
	public void bestStarsAreKept() {

		var levels = new GameObject("managers").AddComponent<LevelManager>();
		levels.updateStars(9, 3);
		// A lower count must not replace the stored 3.
		levels.updateStars(9, 2);
		Assert.Equal(3, PlayerPrefs.GetInt("stars9"));
	}
}
