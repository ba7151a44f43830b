/*
 * Shows one chosen game controller value, after a fixed prefix, in this object's UI Text and
 * rewrites it on every OnGUI call.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetGameControllerValue : MonoBehaviour {

	public Value value;
	public string addText = string.Empty;
	private Text text;

	void Start() {

		text = this.GetComponent<Text>();
	}

	/// <summary>
	/// OnGUI can run several times per frame, and each pass sets the text again.
	/// </summary>
	void OnGUI() {

		if(value == Value.state) { text.text = addText + GameController.s.state.ToString(); }
		if(value == Value.totalScore) { text.text = addText + GameController.s.score; }
		if(value == Value.totalEnemies) { text.text = addText + GameController.s.totalEnemies; }
		if(value == Value.totalBall) { text.text = addText + GameController.s.totalBall; }
		if(value == Value.level) { text.text = addText + GameController.s.level; }
	}

	public enum Value {
	
		totalScore,
		totalEnemies,
		state,
		totalBall,
		level,
	}
}
