/*
 * Collects diamonds: when this trigger meets an object tagged Diamond, the UI counts it and the
 * object is destroyed.
 */
using UnityEngine;

public class TriggerChercker : MonoBehaviour {

	public static TriggerChercker instance;

	public bool Revived;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Diamond") {
			UiManager.instance.CollectDiamond();
			Destroy(col.gameObject);
		}
	}
}
