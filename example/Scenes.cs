// The scenes, built as their scene files would build them: the objects with the game's scripts,
// whose public fields are wired as the inspector would.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects for the host, as the scene files would. Register gives every name in
/// Names a builder, and loading a scene runs it. The builders create GameObjects, add the game's
/// scripts and set their public fields, either by hand or through Fill, With, Track and Trigger.
/// Level builds both level1 and UnlimitedLevel and branches on Host.SceneName. The unlimited branch
/// adds a PlatformSpawner, and a Dreamlo pointed at a local LeaderboardServer that is kept in a
/// static field across loads.
/// </summary>
public static class Scenes {
	// In build order, for UiManager.reset.
	public static readonly string[] Names = { "LevelMenu", "level1", "UnlimitedLevel", "Balls", "Shop", "Achievements" };

	// The length of level1 in seconds: the maxValue of its progress bar.
	const float Level1Seconds = 20;

	/// <summary>
	/// Created on the first UnlimitedLevel load and then reused, so every later load talks to the
	/// same port and board.
	/// </summary>
	static LeaderboardServer server;

	public static void Register() {
		// Host.Register adds each new name to BuildOrder, so this order sets the build indices:
		// index 0 is LevelMenu, which a reset to build index 0 depends on.
		Host.Register("LevelMenu", LevelMenu);
		Host.Register("level1", Level);
		Host.Register("UnlimitedLevel", Level);
		Host.Register("Balls", Balls);
		// A lambda because Ui returns its UiManager, and a method group with a return value cannot
		// become an Action.
		Host.Register("Shop", () => Ui());
		Host.Register("Achievements", Achievements);
	}

	static void LevelMenu() {
		new GameObject("GameManager").AddComponent<GameManager>();
		Ui();
	}

	static void Level() {
		// Host.Load sets SceneName before it calls the builder, so this reads the scene being
		// built.
		bool unlimited = Host.SceneName == "UnlimitedLevel";
		GameObject cube = new GameObject("Cube") { tag = "Ball" };
		cube.transform.position = new Vector3(0, 0.5f, 0);
		cube.AddComponent<BoxCollider>();
		cube.AddComponent<MeshRenderer>().material = new Material("Default");
		cube.AddComponent<TrailRenderer>().material = new Material("DefaultTrail");
		cube.AddComponent<ParticleSystem>();
		BallMotor motor = cube.AddComponent<BallMotor>();
		cube.AddComponent<TriggerChercker>();
		// Set before Fill, which only fills null fields; otherwise rb would get a Rigidbody on a
		// new object of its own instead of the cube's.
		motor.rb = cube.AddComponent<Rigidbody>();
		motor.moveSpeed = 100;
		motor.jumpspeed = 150;
		motor.ChargeBar = With<Slider>("ChargeBar", active: false);
		// maxValue must come first: the stub Slider clamps value to a maxValue that starts at 1,
		// so setting 100 first would store 1.
		motor.ChargeBar.GetComponent<Slider>().maxValue = 100;
		motor.ChargeBar.GetComponent<Slider>().value = 100;
		motor.ChargeParticle = With<ParticleSystem>("ChargeParticle");
		// Fills the remaining fields (SensivitySlider, Sensivitytxt, ChargesUI, WatchAd and the
		// rest), so the lines below can set them up.
		Fill(motor);
		motor.SensivitySlider.maxValue = 100;
		motor.SensivitySlider.value = 40;
		motor.Sensivitytxt.text = "40";
		motor.ChargesUI.text = "Charges: 0";
		motor.WatchAd.SetActive(false);

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 8, -10);
		camera.AddComponent<Camera>();
		CamaraFollow follow = camera.AddComponent<CamaraFollow>();
		follow.ball = cube;
		follow.lerpRate = 5;

		GameObject managers = new GameObject("GameManager");
		managers.AddComponent<GameManager>();
		managers.AddComponent<ScoreManager>();
		AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
		// One AudioSource per clip on the AudioManager's own object; tests find a sound by its
		// clip name, such as "Fall".
		audio.Sounds = new[] { "Fall", "Star", "StartUnlimitedLevel" }.Select(clip => {
			AudioSource source = audio.gameObject.AddComponent<AudioSource>();
			source.clip = new AudioClip(clip);
			return source;
		}).ToArray();
		Ui();
		SkinsManager skins = new GameObject("SkinsManager").AddComponent<SkinsManager>();
		skins.Ball = cube;
		// assetsOnly fills only the materials and textures. A level has no skin objects or
		// buttons, and Ball is already the cube.
		Fill(skins, assetsOnly: true);
		TrailManager trails = new GameObject("TrailManager").AddComponent<TrailManager>();
		trails.CubeTrail = cube;
		// The prefix names each asset after its field with "Trail " in front, e.g. the material
		// "Trail RotWeisMaterial".
		Fill(trails, "Trail ", assetsOnly: true);

		// level1 has a gap in the track from z = 39.6 to 40.2. JumpArrow sits at 39, just before
		// the gap, and forbidY sits on the second platform.
		if (!unlimited) {
			Track(-5, 39.6f);
			Trigger("Diamond", 5);
			Trigger("SpeedUp", 10);
			Trigger("SlowDown", 15);
			Trigger("Diamond", 20);
			Trigger("JumpArrow", 39);
			Track(40.2f, 80);
			Trigger("forbidY", 42.5f);
			return;
		}
		// The first piece runs from -5 to 15. The spawner's piece runs from 15 to 35: 20 long,
		// with its centre at 25. SpawnPlatforms copies that piece and the trigger at 16 one length
		// further each time, giving pieces at 45, 65 and so on.
		Track(-5, 15);
		Trigger("Diamond", 4);
		Trigger("SpeedUp", 7);
		Trigger("SlowDown", 10);
		Trigger("JumpArrow", 13);
		Trigger("forbidY", 14.5f);
		PlatformSpawner spawner = new GameObject("PlatformSpawner").AddComponent<PlatformSpawner>();
		spawner.Platform = Track(15, 35);
		spawner.SpawnTrigger = Trigger("SpawnTrigger", 16);
		Dreamlo dreamlo = new GameObject("Dreamlo").AddComponent<Dreamlo>();
		server ??= new LeaderboardServer();
		dreamlo.webURL = server.Url;
	}

	static UiManager Ui() {
		UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();
		// Every public field of UiManager whose name starts with "Zahnrad", plus UICanvas and
		// zigzagPanel, gets its own object with an Animator, named after the field.
		foreach (FieldInfo field in typeof(UiManager).GetFields().Where(f => f.Name.StartsWith("Zahnrad") || f.Name == "UICanvas" || f.Name == "zigzagPanel")) {
			field.SetValue(ui, With<Animator>(field.Name));
		}
		ui.Progressbar = With<Slider>("Progressbar", active: false);
		ui.ProgressbarLevelMenu = With<Slider>("ProgressbarLevelMenu");
		// Both bars span Level1Seconds, e.g. a saved progress of 10 fills half of 20.
		ui.Progressbar.GetComponent<Slider>().maxValue = ui.ProgressbarLevelMenu.GetComponent<Slider>().maxValue = Level1Seconds;
		Fill(ui);
		// Fill makes active objects, so these panels are hidden until a script shows them.
		foreach (GameObject panel in new[] { ui.gameOverPanel, ui.gameOverPanelHighscore, ui.BallCountInfo, ui.SendPanel, ui.OverwriteTxb, ui.RevivePanel, ui.WatchAdInRevive }) {
			panel.SetActive(false);
		}
		return ui;
	}

	// Each skin and trail shows its "unrevealed" cover; the skin itself and its button wait to be unlocked.
	static void Balls() {
		SkinsManager skins = new GameObject("SkinsManager").AddComponent<SkinsManager>();
		// Set before Fill so that it holds a RawImage; Fill leaves non-null fields alone.
		skins.ActualSkin = With<RawImage>("ActualSkin");
		Fill(skins);
		TrailManager trails = new GameObject("TrailManager").AddComponent<TrailManager>();
		trails.ActualTrail = With<RawImage>("ActualTrail");
		Fill(trails, "Trail ");
		foreach (MonoBehaviour script in new MonoBehaviour[] { skins, trails }) {
			foreach (FieldInfo field in script.GetType().GetFields()) {
				// The companion field is "…Button", matched in any case. A field that has one
				// holds the item itself and is hidden. Fields without one, such as the covers,
				// stay active.
				FieldInfo button = script.GetType().GetField(field.Name + "Button", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				// Buttons start disabled and wait to be unlocked.
				if (field.GetValue(script) is Button b) {
					b.interactable = false;
				}
				else if (button != null) {
					((GameObject)field.GetValue(script)).SetActive(false);
				}
			}
		}
	}

	static void Achievements() {
		Achievements achievements = new GameObject("Achievements").AddComponent<Achievements>();
		Fill(achievements);
		Slider[] sliders = { achievements.DiamondsSlider, achievements.ScoreSlider, achievements.SkinsGotSlider, achievements.TrailsGotSlider,
			achievements.ChestsOpenedSlider, achievements.TimesRevivedSlider, achievements.GamesPlayedSlider, achievements.TrapsDestroyedSlider };
		TextMeshProUGUI[] rewards = { achievements.DiamondsReward, achievements.ScoreReward, achievements.SkinsGotReward, achievements.TrailsGotReward,
			achievements.ChestsOpenedReward, achievements.TimesRevivedReward, achievements.GamesPlayedReward, achievements.TrapsDestroyedReward };
		Button[] buttons = { achievements.DiamondsButton, achievements.OverallScoreButton, achievements.SkinsGotButton, achievements.TrailsGotButton,
			achievements.ChestsOpenedButton, achievements.TimesRevivedButton, achievements.GamesPlayedButton, achievements.TrapsDestroyedButton };
		// The five arrays run in parallel by index. For example, index 0 is Diamonds, with a
		// slider up to 100 and a first reward of 15.
		int[] maxValues = { 100, 3000, 5, 5, 10, 5, 10, 30 };
		int[] firstRewards = { 15, 20, 30, 30, 20, 30, 50, 50 };
		for (int i = 0; i < sliders.Length; i++) {
			sliders[i].maxValue = maxValues[i];
			rewards[i].text = firstRewards[i].ToString();
			buttons[i].interactable = false;
		}
	}

	// A platform whose top is at height 0, from z = from to z = to.
	static GameObject Track(float from, float to) {
		GameObject platform = new GameObject("Platform");
		// For example, Track(15, 35) is centred at z = 25 and is 20 long; at y = -0.5 with height
		// 1, its top is at 0.
		platform.transform.position = new Vector3(0, -0.5f, (from + to) / 2);
		platform.AddComponent<BoxCollider>().size = new Vector3(6, 1, to - from);
		return platform;
	}

	// A trigger on the track at z, tagged with what it does.
	static GameObject Trigger(string tag, float z) {
		// Name and tag are the same, so a collected trigger can be checked by name.
		GameObject trigger = new GameObject(tag) { tag = tag };
		trigger.transform.position = new Vector3(0, 0.5f, z);
		BoxCollider collider = trigger.AddComponent<BoxCollider>();
		collider.isTrigger = true;
		// A Diamond is one unit wide; every other trigger spans the full 6-unit width of the
		// track.
		collider.size = new Vector3(tag == "Diamond" ? 1 : 6, 1, 1);
		return trigger;
	}

	/// <summary>
	/// Returns the object rather than the component, so callers reach the component through
	/// GetComponent.
	/// </summary>
	static GameObject With<T>(string name, bool active = true) where T : Component {
		GameObject o = new GameObject(name);
		o.AddComponent<T>();
		o.SetActive(active);
		return o;
	}

	// Gives each empty public field of the script what the inspector would: an object named after the
	// field with the component of the field's type (a button with its image), or a material or texture.
	static void Fill(MonoBehaviour script, string prefix = "", bool assetsOnly = false) {
		// Fields that already hold a value are skipped. Value-type fields are never null, so they
		// are always skipped.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null)) {
			string name = prefix + field.Name;
			Type type = field.FieldType;
			if (type == typeof(Material)) {
				field.SetValue(script, new Material(name));
			}
			else if (type == typeof(Texture)) {
				field.SetValue(script, new Texture(name));
			}
			else if (!assetsOnly && type == typeof(GameObject)) {
				field.SetValue(script, new GameObject(name));
			}
			else if (!assetsOnly && typeof(Component).IsAssignableFrom(type)) {
				Component component = new GameObject(name).AddComponent(type);
				// Buttons get an Image because tests read a button's highlight from its
				// Image.color.
				if (component is Button) {
					component.gameObject.AddComponent<Image>();
				}
				field.SetValue(script, component);
			}
		}
	}
}
