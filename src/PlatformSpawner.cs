using UnityEngine;

public class PlatformSpawner : MonoBehaviour {

	public static PlatformSpawner instance;

	// The last piece of track and its SpawnTrigger; each spawn puts a copy of both one piece further.
	public GameObject Platform;
	public GameObject SpawnTrigger;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	public void SpawnPlatforms() {
		// The step is the piece's length, so copies abut: a 20-long piece at z 25 gives the next
		// at 45.
		Vector3 step = new Vector3(0, 0, Platform.GetComponent<BoxCollider>().size.z);
		Platform = Instantiate(Platform, Platform.transform.position + step, Platform.transform.rotation);
		SpawnTrigger = Instantiate(SpawnTrigger, SpawnTrigger.transform.position + step, SpawnTrigger.transform.rotation);
	}
}
