/*
 * Plays each scene through Player's Play and Run with command strings (click, key, wait, slide,
 * set), then checks objects, texts and PlayerPrefs. Tests set PlayerPrefs before Play to choose a
 * starting state, such as a single cube or an unlocked skin. A few tests also use the board file
 * of the LeaderboardServer.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each part of the game, played as a player would.
public class GameplayTests : Player {

	[Fact]
	public void Level1RunGoesOverPadsAndGapThenFallsAndSaves() {
		Play("level1", "click BallMotor.StartBtn");
		Assert.Equal(5, PlayerPrefs.GetInt("BallsCount"));
		// The Animator stubs record the state played last, so this shows which animation the start
		// button played.
		Assert.Equal("textDown", Find<Animator>("UICanvas").state);
		Assert.Equal("Zahnrad7", Find<Animator>("Zahnrad10").state);
		Assert.True(Find("Progressbar").activeSelf);
		Run("key LeftArrow");
		Assert.True(Cube.velocity.x < 0);
		Run("key RightArrow", "wait 11");
		Assert.Equal(0, Cube.velocity.x);
		// The expected forward speed after both the SpeedUp and the SlowDown pad, to two decimals.
		Assert.Equal(4 + 0.89f - 0.72f, Cube.velocity.z, 2);
		// The gap in the track lies between z = 39.6 and 40.2, so z > 41 means the cube is on the
		// second platform.
		Assert.True(Cube.transform.position.z > 41, "the cube jumped the gap onto the second platform");
		// A cube of height 1 resting on a top at 0 has its centre at 0.5.
		Assert.Equal(0.5f, Cube.transform.position.y, 3);
		// Both Diamond triggers, at z = 5 and z = 20, were collected.
		Assert.Equal("2", Text("CollectedDiamonds"));
		Assert.DoesNotContain(Host.Objects, o => o.name == "Diamond");
		Run("wait 12");
		Assert.True(Playing("Fall"));
		Assert.True(Find("gameOverPanel").activeSelf);
		Assert.True(ScoreManager.instance.score > 20 + 15);
		Assert.Equal(ScoreManager.instance.score, PlayerPrefs.GetInt("highScoreLevel1"));
		// The saved progress is the bar's value cut to an int.
		Assert.Equal((int)Find<Slider>("Progressbar").value, PlayerPrefs.GetInt("ProgressLevel1"));
		Assert.True(PlayerPrefs.GetInt("ProgressLevel1") > 15);
		Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
	}

	[Fact]
	public void UnlimitedLevelRunChargesSpawnsTrackAndAddsDiamondsAtGameOver() {
		Play("UnlimitedLevel", "click BallMotor.StartBtn");
		Assert.True(Playing("StartUnlimitedLevel"));
		Assert.True(Find("ChargeBar").activeSelf);
		Run("wait 22");
		Assert.Equal("Charges: 1", Text("ChargesUI"));
		Assert.True(Playing("Star"));
		Assert.True(Find<ParticleSystem>("ChargeReceive").isPlaying);
		Assert.Equal("+ 1", Text("DiamondsToAdd"));
		// Spawned copies are found by the "Platform(" name prefix; the first copy is one length of
		// 20 past the piece at 25.
		float[] pieces = Host.Objects.Where(o => o.name.StartsWith("Platform(")).Select(o => o.transform.position.z).ToArray();
		Assert.True(pieces.Length >= 4);
		// The copies must lie at 45, 65, 85 and so on, and in that order.
		Assert.Equal(pieces.Select((z, i) => 45f + 20 * i), pieces);
		Assert.True(Cube.transform.position.z > 90);
		Run("key LeftArrow", "wait 2");
		Assert.True(Find("gameOverPanel").activeSelf);
		// The single diamond shown as "+ 1" is added to Diamonds only at game over.
		Assert.Equal(1, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(ScoreManager.instance.score, PlayerPrefs.GetInt("highScoreUnlimitedLevel"));
	}

	[Fact]
	public void WorldRankIsShownAndUploadedWithAName() {
		File.WriteAllLines(LeaderboardServer.path, new[] { "Ben|50", "Cleo|3" });
		PlayerPrefs.SetString("SpielerName", "Anna");
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 5", "key LeftArrow", "wait 2");
		// Ben has 50 and Cleo 3, so place 2 puts the score between the two.
		Assert.Equal("You reached global place 2 !!!", Text("WorldRank"));
		Assert.True(Find("gameOverPanelHighscore").activeSelf);
		// The upload lands in the file, which keeps the board sorted best first.
		Assert.Equal(new[] { "Ben|50", "Anna|" + ScoreManager.instance.score, "Cleo|3" }, File.ReadAllLines(LeaderboardServer.path));
	}

	[Fact]
	public void CubesAreSpentRefusedAtZeroAndRefilled() {
		PlayerPrefs.SetInt("BallsCount", 1);
		Play("level1", "click BallMotor.StartBtn");
		Assert.Equal("0 Cubes left", Text("BallCount"));
		Assert.False(BallMotor.instance.started);
		Assert.True(Find("WatchAd").activeSelf);
		Run("click UiManager.BallCountInfoOpen", "wait 1");
		Assert.True(Find("BallCountInfo").activeSelf);
		Assert.StartsWith("Balls left 0\nNew Ball in: 4:", Text("BallInfoText"));
		// With the earlier wait of 1, this makes 300 seconds in all.
		Run("wait 299");
		Assert.Equal(2, PlayerPrefs.GetInt("BallsCount"));
		Assert.StartsWith("Balls left 1\nNew Ball in: 4:", Text("BallInfoText"));
		Run("click UiManager.BallCountInfoClose");
		Assert.False(Find("BallCountInfo").activeSelf);
	}

	[Fact]
	public void SensitivityIsSavedAndRestored() {
		Play("UnlimitedLevel", "slide BallMotor.SensivitySlider 80", "click BallMotor.ChangeSensivity");
		Assert.Equal("80", Text("Sensivitytxt"));
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "key LeftArrow");
		Assert.Equal(80, Find<Slider>("SensivitySlider").value);
		Assert.Equal(-16f, Cube.velocity.x, 3);
	}

	[Fact]
	public void SkinsAreRevealedEquippedAndHighlighted() {
		PlayerPrefs.SetString("LilaBlau", "True");
		Play("Balls");
		Assert.True(Find("RotWeiß").activeSelf);
		Assert.True(Find<Button>("RotWeißButton").interactable);
		Assert.True(Find("LilaBlau").activeSelf);
		Assert.False(Find("UnrevealedBlau6").activeSelf);
		Assert.False(Find("ZebraBlau").activeSelf);
		Assert.False(Find<Button>("ZebraBlauButton").interactable);
		// The short wait runs frames after the click, so the scripts' Update can show the result.
		Run("click SkinsManager.EquipSkin LilaBlau", "wait 0.1");
		Assert.Equal("Effect:" + Environment.NewLine + "50% Charge on start", Text("SkinEffect"));
		Assert.Equal(Color.yellow, Find<Image>("LilaBlauButton").color);
		Assert.Equal(Color.white, Find<Image>("RotWeißButton").color);
		// The name comes from Fill, which names a texture after its field.
		Assert.Equal("ActualLilaBlauSkin", Find<RawImage>("ActualSkin").texture.name);
	}

	[Fact]
	public void EquippedSkinDressesTheCubeAndGivesItsHeadStart() {
		PlayerPrefs.SetString("BallSkin", "LilaBlau");
		Play("UnlimitedLevel");
		Assert.Equal("LilaBlauMaterial", Cube.GetComponent<MeshRenderer>().material.name);
		Assert.Equal(50, Find<Slider>("ChargeBar").value);
	}

	[Fact]
	public void TrailsAreRevealedEquippedAndHighlighted() {
		PlayerPrefs.SetString("BlauWeisTrail", "True");
		Play("Balls");
		Assert.True(Find("Trail OrangeWeis").activeSelf);
		Assert.True(Find("Trail BlauWeis").activeSelf);
		Assert.True(Find<Button>("Trail BlauWeisButton").interactable);
		Assert.False(Find("Trail RotWeis").activeSelf);
		Run("click TrailManager.EquipSkin BlauWeis", "wait 0.1");
		Assert.Equal(Color.yellow, Find<Image>("Trail BlauWeisButton").color);
		// The field name is spelt "ActualBlauWeißTrail", unlike the button's "BlauWeis", and gets
		// the "Trail " prefix.
		Assert.Equal("Trail ActualBlauWeißTrail", Find<RawImage>("ActualTrail").texture.name);
	}

	[Fact]
	public void EquippedTrailFollowsTheCube() {
		PlayerPrefs.SetString("TrailSkin", "RotWeis");
		Play("level1");
		Assert.Equal("Trail RotWeisMaterial", Cube.GetComponent<TrailRenderer>().material.name);
	}

	[Fact]
	public void FullAchievementIsClaimedForDiamondsAndMovesOn() {
		PlayerPrefs.SetInt("DiamondsAchievement", 100);
		Play("Achievements");
		Assert.Equal("100 / 100 diamonds", Text("DiamondsRequired"));
		Assert.True(Find<Button>("DiamondsButton").interactable);
		Run("click Achievements.ReceiveReward Diamonds");
		Assert.Equal(15, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal("0 / 1000 diamonds", Text("DiamondsRequired"));
		Assert.Equal("50", Text("DiamondsReward"));
		Assert.False(Find<Button>("DiamondsButton").interactable);
	}

	[Fact]
	public void LevelMenuShowsProgressAndUnlimitedHighscore() {
		PlayerPrefs.SetInt("ProgressLevel1", 10);
		PlayerPrefs.SetInt("highScoreUnlimitedLevel", 77);
		Play("LevelMenu", "set GameManager.LevelMenuIndex 1", "wait 0.1");
		// A saved progress of 10 out of the bar's maxValue of 20.
		Assert.Equal("50 Prozent", Text("ProgressbarLevelMenuText"));
		Assert.Equal("Highscore: 77", Text("HighScoreLevelUnlimited"));
	}

	[Fact]
	public void ShopShowsTheDiamonds() {
		PlayerPrefs.SetInt("Diamonds", 42);
		Play("Shop");
		Assert.Equal("42", Text("CollectedDiamonds"));
	}

	[Fact]
	public void ResetLoadsTheSceneOfItsBuildIndex() {
		Play("level1", "click UiManager.reset 0");
		// Build index 0 is LevelMenu because Scenes.Register registers it first.
		Assert.Equal("LevelMenu", Host.SceneName);
	}

	[Fact]
	public void CompletedLevelShowsFullProgressInTheMenu() {
		// The wait runs a frame of LevelMenu, which is loaded at the end of the frame of the
		// reset.
		Play("level1", "click UiManager.SetProgressbar 100", "click UiManager.reset 0", "wait 0.1");
		Assert.Equal("100 Prozent", Text("ProgressbarLevelMenuText"));
	}

	[Fact]
	public void ReviveStopsTheCubeAndPushesItOn() {
		Play("level1", "click BallMotor.StartBtn", "wait 1", "click BallMotor.StopForRevive", "wait 1");
		float z = Cube.transform.position.z;
		Run("wait 1");
		// A z that does not change over a second shows that the cube is stopped.
		Assert.Equal(z, Cube.transform.position.z);
		Run("click BallMotor.SpeedUpAfterDead", "wait 1");
		Assert.True(Cube.transform.position.z > z + 1);
	}

	[Fact]
	public void CameraFollowsTheCubeUntilGameOver() {
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 1");
		Vector3 camera = Find("Main Camera").transform.position;
		// The camera starts 10 behind the cube and follows it with a lag.
		Assert.InRange(camera.z, Cube.transform.position.z - 12, Cube.transform.position.z - 10);
		Run("key LeftArrow", "wait 2");
		camera = Find("Main Camera").transform.position;
		Run("wait 2");
		// After game over, the camera stays where it is.
		Assert.Equal(camera, Find("Main Camera").transform.position);
	}
}
