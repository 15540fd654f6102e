/*
 * Keeps a copy of the leaderboard at webURL: Start downloads it, and AddNewHighscore uploads a
 * score through a coroutine. A successful upload starts a new download, so SpielerScore and
 * ScorePlatz100 then reflect the board with the new score.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class Dreamlo : MonoBehaviour {

	/// <summary>
	/// The first Dreamlo to awake becomes the instance; later ones leave it as it is.
	/// </summary>
	public static Dreamlo instance;

	public string webURL = "http://dreamlo.com/lb/";
	public string privateCode = "";
	public string publicCode = "";

	// The scores of places 1 to 100, best first, 0 where nobody is.
	public int[] SpielerScore = new int[100];
	public int ScorePlatz100;

	void Awake() {
		if (instance == null) {
			instance = this;
		}
	}

	void Start() {
		StartCoroutine(DownloadHighscores());
	}

	public void AddNewHighscore(string name, int score) {
		StartCoroutine(UploadNewHighscore(name, score));
	}

	IEnumerator UploadNewHighscore(string name, int score) {
		using UnityWebRequest www = UnityWebRequest.Get(webURL + privateCode + "/add/" + Uri.EscapeDataString(name) + "/" + score);
		yield return www.SendWebRequest();
		if (string.IsNullOrEmpty(www.error)) {
			StartCoroutine(DownloadHighscores());
		}
		else {
			Debug.Log("Error uploading: " + www.error);
		}
	}

	IEnumerator DownloadHighscores() {
		using UnityWebRequest www = UnityWebRequest.Get(webURL + publicCode + "/pipe");
		yield return www.SendWebRequest();
		if (string.IsNullOrEmpty(www.error)) {
			FormatHighscores(www.downloadHandler.text);
		}
		else {
			Debug.Log("Error downloading: " + www.error);
		}
	}

	// One line a player: "name|score|…", best first.
	void FormatHighscores(string text) {
		string[] entries = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
		int[] scores = new int[100];
		// At most 100 entries are read; places past the end of the text stay 0.
		for (int i = 0; i < entries.Length && i < 100; i++) {
			scores[i] = int.Parse(entries[i].Split('|')[1]);
		}
		SpielerScore = scores;
		// The 100th place, which is 0 while fewer than 100 players are on the board.
		ScorePlatz100 = scores[99];
	}
}
