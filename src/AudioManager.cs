/*
 * Plays sounds by clip name: the first AudioManager to wake becomes the shared instance, and
 * PlayAudio starts every source whose clip matches.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public static AudioManager instance;

	public AudioSource[] Sounds;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	public void PlayAudio(string name) {
		foreach (AudioSource sound in Sounds) {
			if (sound.clip.name == name) {
				sound.Play();
			}
		}
	}
}
