/*
 * Eases the camera toward the ball every frame once the run has started. It keeps the start
 * offset, pins the target x to 0, and stops when BallMotor reports a fall.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CamaraFollow : MonoBehaviour
{

	public GameObject ball;

	Vector3 offset;

	public float lerpRate;

	public bool gameOver;

	void Start() {
		Scene scene = SceneManager.GetActiveScene();
		if (scene.name == "level1") {
			// Target y is ball.y − (dy − 14), which puts the camera 14 units higher in level1 than
			// its starting offset.
			offset = new Vector3((ball.transform.position - transform.position).x,
				(ball.transform.position - transform.position).y - 14, (ball.transform.position - transform.position).z);
		}
		if (scene.name == "UnlimitedLevel") {
			offset = ball.transform.position - transform.position;
		}
		gameOver = false;
	}

	void Update() {
		if (gameOver == false && BallMotor.instance.started == true) {
			Follow();
		}
	}

	void Follow() {
		if (ball == null) {
			return;
		}
		Vector3 pos = transform.position;
		// Using 0 for x keeps the camera centered however far the ball steers sideways.
		Vector3 targetPos = new Vector3(0f, ball.transform.position.y, ball.transform.position.z) - offset;
		pos = Vector3.Lerp(pos, targetPos, lerpRate * Time.deltaTime);
		transform.position = pos;
	}
}
