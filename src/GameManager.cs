/*
 * Keeps the ball supply and the game state. Balls are stored in PlayerPrefs and start at six when
 * none are saved. While fewer than six remain, one ball comes back each RefillSeconds. StartGame
 * spends a ball, and GameOver records the score once as a high score for the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

	public static GameManager instance;

	public int LevelMenuIndex;
	public float RefillSeconds = 300f;

	public int BallsCount;
	public float SecondsLeft;
	public bool CubeIsReady;
	public bool gameOver;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
		BallsCount = PlayerPrefs.GetInt("BallsCount", 6);
		SecondsLeft = RefillSeconds;
	}

	void Update() {
		if (BallMotor.instance != null) {
			// The cube counts as ready while a collider lies within 4 units straight below the
			// ball.
			CubeIsReady = Physics.Raycast(BallMotor.instance.transform.position, Vector3.down, 4f);
		}
		if (BallsCount < 6) {
			SecondsLeft -= Time.deltaTime;
			if (SecondsLeft <= 0) {
				BallsCount++;
				PlayerPrefs.SetInt("BallsCount", BallsCount);
				UiManager.instance.UpdateBalls();
				// The countdown restarts only after a refill, so with 300 s, going from 4 balls
				// back to 6 takes 600 s.
				SecondsLeft = RefillSeconds;
			}
		}
	}

	public void StartGame() {
		BallsCount--;
		PlayerPrefs.SetInt("BallsCount", BallsCount);
		BallMotor.instance.ReadyToMove = true;
		UiManager.instance.GameStart();
	}

	public void GameOver() {
		// This guard makes the high score check and the UI change run once per game.
		if (gameOver) {
			return;
		}
		gameOver = true;
		string highScore = SceneManager.GetActiveScene().name == "level1" ? "highScoreLevel1" : "highScoreUnlimitedLevel";
		if (ScoreManager.instance.score > PlayerPrefs.GetInt(highScore)) {
			PlayerPrefs.SetInt(highScore, ScoreManager.instance.score);
		}
		UiManager.instance.GameOver();
	}
}
