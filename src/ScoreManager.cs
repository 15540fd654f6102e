/*
 * Adds a point for each full second of play, from the ball's start until game over, and passes the
 * score to UiManager.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

	public static ScoreManager instance;

	public int score;

	float time;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	void Update() {
		if (BallMotor.instance.started && !GameManager.instance.gameOver) {
			time += Time.deltaTime;
			if (time >= 1) {
				time = 0f;
				score++;
				UiManager.instance.ScoreUpdate(score);
			}
		}
	}
}
