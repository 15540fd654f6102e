/*
 * Moves a rolling ball with Rigidbody forces. Arrow keys and on-screen calls push it sideways,
 * trigger tags cause jumps, boosts and slowdowns, and a downward raycast ends the game when the
 * ball leaves the ground. Starting a run sets started and calls GameManager.StartGame. In
 * "UnlimitedLevel" it also starts a repeating SpeedUpUnlimited that adds forward force and drains
 * a charge slider, and Update turns a drained slider into a charge. Jump, ReJump and IsJumpBool
 * are chained with delayed Invoke calls, and isJump decides which constraints apply. The static
 * instance lets CamaraFollow read started.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BallMotor : MonoBehaviour {

	/// <summary>
	/// Only the first ball to run Awake is stored here.
	/// </summary>
	public static BallMotor instance;
	public GameObject BallParticle;
	public GameObject TrapParticle;
	public GameObject ChargeParticle;
	public ParticleSystem ChargeReceive;
	public GameObject Platformer;
	public GameObject ChargeBar;
	public Material Invisible;
	public Material BeforeInvisible;
	public Slider SensivitySlider;
	public TextMeshProUGUI ChargesUI;
	public Text Sensivitytxt;
	public GameObject WatchAd;

	public float moveSpeed = 20f;
	public float jumpspeed = 10f;
	/// <summary>
	/// Factor for sideways force. Start or ChangeSensivity sets it to 2.5 times the sensitivity, so
	/// a sensitivity of 40 gives the default of 100.
	/// </summary>
	float horizontalSpeed = 100f;

	public bool started;
	bool gameOver;

	int destroyindex;
	int SpawnIndex;

	float HalfIndex;

	public Color Particles;

	/// <summary>
	/// Grows by 0.02 on each SpeedUpUnlimited tick. The parameters named speed in SpeedUp and
	/// SlowDown hide this field.
	/// </summary>
	float speed =1;

	/// <summary>
	/// Set by Jump and cleared by IsJumpBool or a "forbidY" trigger. While it is true, the fall
	/// check is skipped and rotation is not frozen.
	/// </summary>
	bool isJump;

	bool MovingRight;
	bool MovingLeft;

	public float timestart;

	public float AllInOneSpeed;

	float SpeedToCharge;

	/// <summary>
	/// Counts SpeedUpUnlimited ticks. Past 140 ticks, each push gets weaker, and SpeedUpAfterDead
	/// scales its push by this count.
	/// </summary>
	public int SpeedUps;
	public int Charges;

	public bool ReadyToMove;

	public Rigidbody rb;

	void Awake() {
		rb = GetComponent<Rigidbody>();
		if (instance == null) {
			instance = this;
		}
	}

	void Start() {
		AllInOneSpeed = moveSpeed;
		started = false;
		gameOver = false;
		// Saved sensitivity and skin starting bonuses are only applied in UnlimitedLevel.
		if (SceneManager.GetActiveScene().name == "UnlimitedLevel") {
			if (PlayerPrefs.HasKey("Sensivity")) {
				horizontalSpeed = 2.5f * PlayerPrefs.GetInt("Sensivity");
				SensivitySlider.value = PlayerPrefs.GetInt("Sensivity");
			}
			else {
				horizontalSpeed = 100f;
			}
			// Some skins lower the charge slider's starting value by 99, 50 or 25, so their first
			// charge comes sooner.
			switch (PlayerPrefs.GetString("BallSkin")) {
				case "Regenbogen2Gold":
					ChargeBar.GetComponent<Slider>().value -= 99;
					break;
				case "LilaBlau":
					ChargeBar.GetComponent<Slider>().value -= 50;
					break;
				case "SpiraleBlau":
					ChargeBar.GetComponent<Slider>().value -= 50;
					break;
				case "GoldGrün":
					ChargeBar.GetComponent<Slider>().value -= 25;
					break;
				default:
					break;
			}
		}
		BeforeInvisible = gameObject.GetComponent<MeshRenderer>().material;

	}

	void Update() {
		Scene scene = SceneManager.GetActiveScene();
		// The ball falls when it is not jumping, has started, and finds no collider within 4 units
		// below. The !gameOver check makes the fall sound play only once. The ball is then sent
		// straight down at 25 units per second.
		if (!Physics.Raycast(transform.position, Vector3.down, 4f)
			&& !isJump && started == true) {
			rb.constraints = RigidbodyConstraints.None;
			if (!gameOver) {
				AudioManager.instance.PlayAudio("Fall");
			}
			gameOver = true;
			rb.velocity = new Vector3(0, -25f, 0);
			Camera.main.GetComponent<CamaraFollow>().gameOver = true;
			GameManager.instance.Invoke("GameOver", 0.5f);
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			Left();
		}
		// Releasing either arrow calls FreezePositionY to cancel or lock the sideways movement.
		if (Input.GetKeyUp(KeyCode.LeftArrow)) {
			FreezePositionY();
		}
		if (Input.GetKeyDown(KeyCode.RightArrow)) {
			Right();
		}
		if (Input.GetKeyUp(KeyCode.RightArrow)) {
			FreezePositionY();
		}
		if (Input.GetKeyDown(KeyCode.X)) {
			SpeedUp(1f);
		}
		// The ad button shows only before the run starts and while BallsCount is exactly 1.
		if (GameManager.instance.BallsCount == 1 && started == false) {
			WatchAd.SetActive(true);
		}
		else if (started == true) {
			WatchAd.SetActive(false);
		}
		if (scene.name == "UnlimitedLevel") {
			ChargeParticle.transform.position = transform.position;
			// Example: the default drain of 2 per 0.4 s tick takes a slider at 100 down to 0 after
			// 50 ticks, about 20 s. Then a charge is added and the slider refills to 100.
			if (ChargeBar.GetComponent<Slider>().value <= 1f) {
				SpeedToCharge = 0f;
				Charges++;
				ChargeReceive.transform.position = transform.position;
				ChargeReceive.Play();
				ChargeBar.GetComponent<Slider>().value = 100;
				UpdateCharges();
				AudioManager.instance.PlayAudio("Star");
			}
		}
		// Assigning constraints here replaces any others, leaving only X rotation frozen in
		// Level1.
		if (isJump == false) {
			if (scene.name == "Level1") {
				rb.constraints = RigidbodyConstraints.FreezeRotationX;
			}
		}
	}

	/// <summary>
	/// With zero charges the particle effect stops. Otherwise it restarts with a 1 s delay, so each
	/// new charge replays the effect.
	/// </summary>
	public void UpdateCharges() {
		ChargesUI.text = "Charges: " + Charges;
		if (Charges == 0) {
			ChargeParticle.GetComponent<ParticleSystem>().Stop();
		}
		else {
			ChargeParticle.GetComponent<ParticleSystem>().Stop();
			ChargeParticle.GetComponent<ParticleSystem>().startDelay = 1;
			ChargeParticle.GetComponent<ParticleSystem>().Play();
		}
	}

	/// <summary>
	/// Called by the slider. The value is stored as an int so Start can restore the same factor.
	/// </summary>
	public void ChangeSensivity() {
		horizontalSpeed = 2.5f * SensivitySlider.value;
		Sensivitytxt.text = "" + SensivitySlider.value;
		PlayerPrefs.SetInt("Sensivity", (int)SensivitySlider.value);
	}

	/// <summary>
	/// v3.z already holds moveSpeed, so the force is moveSpeed² × fixedDeltaTime / speed. With
	/// moveSpeed 20 and fixedDeltaTime 0.02 that is 8 for speed 1 and about 1.78 for the 4.5 used
	/// by SpeedUp triggers.
	/// </summary>
	public void SpeedUp(float speed) {
		Vector3 v3 = Vector3.forward;
		v3.z = moveSpeed;
		rb.AddForce(v3 * moveSpeed * Time.fixedDeltaTime / speed);
	}


	/// <summary>
	/// Runs every 0.4 s after the run starts. It does nothing once GameManager reports game over.
	/// </summary>
	public void SpeedUpUnlimited() {
		if (GameManager.instance.gameOver == true) {
			return;
		}
		Vector3 v3 = Vector3.forward;
		v3.z = moveSpeed;

		speed = speed + 0.02f;

		switch (PlayerPrefs.GetString("BallSkin")) {
			case "SpiraleRegenbogenGold":
				ChargeBar.GetComponent<Slider>().value -= 2.4f;
				break;
			case "TropicalRegenbogenGold":
				ChargeBar.GetComponent<Slider>().value -= 2.4f;
				break;
			case "ZebraBlau":
				ChargeBar.GetComponent<Slider>().value -= 2.2f;
				break;
			case "MusterBlau":
				ChargeBar.GetComponent<Slider>().value -= 2.2f;
				break;
			case "BlauÜbergangBlau":
				ChargeBar.GetComponent<Slider>().value -= 2.2f;
				break;
			case "IceGrün":
				ChargeBar.GetComponent<Slider>().value -= 2.1f;
				break;
			case "RotGrün":
				ChargeBar.GetComponent<Slider>().value -= 2.1f;
				break;
			default:
				ChargeBar.GetComponent<Slider>().value -= 2;
				break;
		}




		// The push per tick is moveSpeed × factor × fixedDeltaTime, for example 20 × 1.00625 ×
		// 0.02 ≈ 0.40. After 140 ticks the factor drops to 1.003.
		if (SpeedUps < 140) {
			rb.AddForce(v3 * 1.00625f * Time.fixedDeltaTime);
		}
		else {
			rb.AddForce(v3 * 1.003f * Time.fixedDeltaTime);
		}

		SpeedUps++;
	}

	/// <summary>
	/// Applies one push scaled by SpeedUps, plus a base push equal to SpeedUp(1). Example: with
	/// SpeedUps 60, moveSpeed 20 and fixedDeltaTime 0.02, the pushes are about 16.1 plus 8.
	/// </summary>
	public void SpeedUpAfterDead() {
		if (GameManager.instance.gameOver == true) {
			return;
		}
		Vector3 v3 = Vector3.forward;
		v3.z = moveSpeed;
		rb.AddForce(v3 * SpeedUps * 1.00625f * Time.fixedDeltaTime / 1.5f);
		rb.AddForce(v3 * moveSpeed * Time.fixedDeltaTime);
	}

	void SlowDownParameter() {
		SlowDown(1f);

	}

	/// <summary>
	/// A sleeping Rigidbody stops simulating until a force or collision wakes it.
	/// </summary>
	public void StopForRevive() {
		rb.Sleep();
	}
	/// <summary>
	/// The signs multiply out to a backward force of 0.18 × moveSpeed² × fixedDeltaTime / speed,
	/// for example −1.44 with moveSpeed 20 and speed 1. It also recolors the ball's particles.
	/// </summary>
	public void SlowDown(float speed) {
		Vector3 v3 = Vector3.forward;
		v3.z = -moveSpeed;
		rb.AddForce(v3 * -moveSpeed * 0.18f * Time.fixedDeltaTime / -speed);

		GetComponent<ParticleSystem>().startColor = Particles;




	}

	/// <summary>
	/// Removes all constraints and pushes up with jumpspeed² × fixedDeltaTime, for example 2 with
	/// jumpspeed 10. After 0.3 s ReJump pulls down 1.4 times as hard, and after 2.5 s IsJumpBool
	/// restores the constraints.
	/// </summary>
	public void Jump() {
		isJump = true;
		rb.constraints = RigidbodyConstraints.None;
		Vector3 v3 = Vector3.up;
		v3.y = jumpspeed;
		rb.AddForce(v3 * jumpspeed * Time.fixedDeltaTime);
		Invoke("ReJump", 0.3f);
		Invoke("IsJumpBool", 2.5f);
	}

	/// <summary>
	/// During a jump, it applies a force opposite to the last steer, the same size as the Right or
	/// Left push, to cancel the sideways drift. On the ground, it locks Y position and X rotation
	/// instead. In both cases the rotation is reset to undo the 25° yaw from steering.
	/// </summary>
	public void FreezePositionY() {
		if (isJump == true) {
			if (MovingLeft == true) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				Vector3 v3 = Vector3.right;
				v3.x = horizontalSpeed;
				rb.AddForce(v3 * horizontalSpeed * Time.fixedDeltaTime);
				transform.SetPositionAndRotation(transform.position, Quaternion.identity);
			}
			if (MovingRight == true) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				Vector3 v3 = Vector3.left;
				v3.x = -horizontalSpeed;
				rb.AddForce(v3 * horizontalSpeed * Time.fixedDeltaTime);
				transform.SetPositionAndRotation(transform.position, Quaternion.identity);
			}
			MovingLeft = false;
			MovingRight = false;
		}
		else {
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			// The |= keeps FreezePositionY. A plain assignment would drop it.
			GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezeRotationX;
			MovingLeft = false;
			MovingRight = false;
			transform.SetPositionAndRotation(transform.position, Quaternion.identity);
		}

	}

	public void StartBtn() {
		// A run can start only with more than one ball and the cube ready. Each start raises the
		// games-played counter.
		if (GameManager.instance.BallsCount > 1 && GameManager.instance.CubeIsReady == true) {
			PlayerPrefs.SetInt("GamesPlayedAchievement", PlayerPrefs.GetInt("GamesPlayedAchievement") + 1);
			timestart = Time.time;
			Scene scene = SceneManager.GetActiveScene();
			started = true;
			GameManager.instance.StartGame();
			if (scene.name == "level1") {
				UiManager.instance.Progressbar.SetActive(true);
			}
			AudioManager.instance.PlayAudio("StartUnlimitedLevel");
			SpeedUp(1f);
			if (scene.name == "UnlimitedLevel") {
				// The first tick comes after 1 s, then one every 0.4 s until the game is over.
				InvokeRepeating("SpeedUpUnlimited", 1f, 0.4f);
				ChargeBar.SetActive(true);
			}
		}
	}

	public void Right() {
		// Steering needs the ball not revived, ReadyToMove set, and more than one ball. Force is
		// horizontalSpeed² × fixedDeltaTime, for example 100² × 0.02 = 200.
		if (TriggerChercker.instance.Revived == false && ReadyToMove == true
				&& GameManager.instance.BallsCount > 1) {
			MovingRight = true;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			if (isJump == false) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX;
			}
			Vector3 v3 = Vector3.right;
			v3.x = horizontalSpeed;
			rb.AddForce(v3 * horizontalSpeed * Time.fixedDeltaTime);
			transform.Rotate(0, 25, 0);
		}

		// A mouse-click press that reaches this method can also start the run. This matches
		// StartBtn, except the start sound plays only in UnlimitedLevel.
		if (started == false && GameManager.instance.BallsCount > 1 && GameManager.instance.CubeIsReady == true
			&& Input.GetMouseButtonDown(0)) {
			PlayerPrefs.SetInt("GamesPlayedAchievement", PlayerPrefs.GetInt("GamesPlayedAchievement") + 1);
			timestart = Time.time;
			Scene scene = SceneManager.GetActiveScene();
			started = true;
			GameManager.instance.StartGame();
			if (scene.name == "level1") {
				UiManager.instance.Progressbar.SetActive(true);
			}
			SpeedUp(1f);
			if (scene.name == "UnlimitedLevel") {
				InvokeRepeating("SpeedUpUnlimited", 1f, 0.4f);
				ChargeBar.SetActive(true);
				AudioManager.instance.PlayAudio("StartUnlimitedLevel");
			}
		}
	}


	public void Left() {
		// Mirrors Right, with the force and the 25° yaw reversed.
		if (TriggerChercker.instance.Revived == false && ReadyToMove == true
				 && GameManager.instance.BallsCount > 1) {
			MovingLeft = true;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			if (isJump == false) {
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX;
			}
			Vector3 v3 = Vector3.left;
			v3.x = -horizontalSpeed;
			rb.AddForce(v3 * horizontalSpeed * Time.fixedDeltaTime);
			transform.Rotate(0, -25, 0);
		}


		if (started == false && GameManager.instance.BallsCount > 1 && GameManager.instance.CubeIsReady == true
			&& Input.GetMouseButtonDown(0)) {
			PlayerPrefs.SetInt("GamesPlayedAchievement", PlayerPrefs.GetInt("GamesPlayedAchievement") + 1);
			timestart = Time.time;
			Scene scene = SceneManager.GetActiveScene();
			started = true;
			GameManager.instance.StartGame();
			if (scene.name == "level1") {
				UiManager.instance.Progressbar.SetActive(true);
			}
			SpeedUp(1f);
			if (scene.name == "UnlimitedLevel") {
				InvokeRepeating("SpeedUpUnlimited", 1f, 0.4f);
				ChargeBar.SetActive(true);
				AudioManager.instance.PlayAudio("StartUnlimitedLevel");
			}
		}
	}

	/// <summary>
	/// Ends the jump window and brings back the X-rotation freeze.
	/// </summary>
	public void IsJumpBool() {
		isJump = false;
		rb.constraints = RigidbodyConstraints.FreezeRotationX;
	}

	/// <summary>
	/// Pulls the ball down 1.4 times harder than the jump push so it lands quickly.
	/// </summary>
	void ReJump() {
		Vector3 v3 = Vector3.down;
		v3.y = -jumpspeed;

		rb.AddForce(v3 * jumpspeed * Time.fixedDeltaTime * 1.4f);
	}

	/// <summary>
	/// Each tag is checked separately, and only while this object is tagged "Ball".
	/// </summary>
	void OnTriggerEnter(Collider col) {
		Scene scene = SceneManager.GetActiveScene();
		if (col.gameObject.tag == "JumpArrow" && gameObject.transform.tag == "Ball") {
			Jump();
		}
		if (col.gameObject.tag == "SpeedUp" && gameObject.transform.tag == "Ball") {
			SpeedUp(4.5f);

			rb.constraints = RigidbodyConstraints.FreezeRotationX;
		}
		if (col.gameObject.tag == "forbidY" && gameObject.transform.tag == "Ball") {
			isJump = false;
		}
		if (col.gameObject.tag == "SlowDown" && gameObject.transform.tag == "Ball") {
			SlowDownParameter();
		}
		if (col.gameObject.tag == "SpawnTrigger" && (gameObject.transform.tag == "Ball" && scene.name == "UnlimitedLevel")) {
			// Reaching a spawn trigger in UnlimitedLevel makes PlatformSpawner add platforms
			// ahead.
			PlatformSpawner.instance.SpawnPlatforms();
		}

	}

	/// <summary>
	/// Destroys the whole ball GameObject, not just this component.
	/// </summary>
	void DestroyCube() {
		Destroy(transform.gameObject);
	}

}
