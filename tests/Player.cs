using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static instances: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the scenes as the example does: its scene builders and its commands.
public abstract class Player {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts with no saved prefs and no
	/// board file.
	/// </summary>
	protected Player() {
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		File.Delete(LeaderboardServer.path);
	}

	protected static void Play(string scene, params string[] commands) {
		Commands.Load(scene);
		Run(commands);
	}

	protected static void Run(params string[] commands) {
		foreach (string command in commands) {
			Commands.Run(command);
		}
	}

	/// <summary>
	/// First throws when no object has the name; with repeats, the first one wins.
	/// </summary>
	protected static GameObject Find(string name) => Host.Objects.First(o => o.name == name);

	protected static T Find<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static string Text(string name) => Find<Text>(name)?.text ?? Find<TextMeshProUGUI>(name).text;

	protected static Rigidbody Cube => Find<Rigidbody>("Cube");

	protected static bool Playing(string clip) => Find("AudioManager").GetComponents<AudioSource>().Single(s => s.clip.name == clip).isPlaying;
}
