/*
 * Checks gameplay rules by seeding PlayerPrefs or the leaderboard file, playing a scene through
 * Play with scripted clicks, keys and waits, and then reading texts, components, prefs and the
 * file. xUnit builds a new instance for every test, so the base constructor wipes prefs and the
 * board file first. Within one test, a later Play still sees what earlier ones left unless the
 * test removes it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules and branches that the gameplay rests on.
public class RuleTests : Player {

	[Fact]
	public void GameManagerKeepsABetterHighscoreAndStopsRefillingAtSixCubes() {
		PlayerPrefs.SetInt("highScoreUnlimitedLevel", 100);
		// This start, left-key, wait sequence ends a run, as the next assertion confirms.
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 1", "key LeftArrow", "wait 2");
		Assert.True(GameManager.instance.gameOver);
		// The stored 100 survives, so a lower run score never overwrites a better highscore.
		Assert.Equal(100, PlayerPrefs.GetInt("highScoreUnlimitedLevel"));

		PlayerPrefs.SetInt("BallsCount", 6);
		// With six cubes, 301 seconds of waiting must not add a cube.
		Play("level1", "click UiManager.BallCountInfoOpen", "wait 301");
		Assert.Equal(6, GameManager.instance.BallsCount);
		Assert.Equal("You have 5 Cubes, counter starts under 5", Text("BallInfoText"));
	}

	[Fact]
	public void ChargeBarHeadStartAndDrainDependOnTheSkin() {
		// Only Regenbogen2Gold also starts with one charge, as the assertion below checks.
		foreach ((string skin, float start) in new[] { ("Regenbogen2Gold", 100f), ("GoldGrün", 75f), ("SpiraleBlau", 50f), ("BlauWeiß", 100f) }) {
			PlayerPrefs.SetString("BallSkin", skin);
			Play("UnlimitedLevel");
			Assert.Equal(start, Find<Slider>("ChargeBar").value);
			Assert.Equal(skin == "Regenbogen2Gold" ? "Charges: 1" : "Charges: 0", Text("ChargesUI"));
		}
		foreach ((string skin, float drain) in new[] { ("SpiraleRegenbogenGold", 2.4f), ("ZebraBlau", 2.2f), ("IceGrün", 2.1f), ("BlauWeiß", 2f) }) {
			PlayerPrefs.SetString("BallSkin", skin);
			Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 1.1");
			// The expected value assumes a full bar drained for 1.1 seconds, for example 100 - 2.4
			// = 97.6, compared to three decimal places.
			Assert.Equal(100 - drain, Find<Slider>("ChargeBar").value, 3);
		}
	}

	[Fact]
	public void AchievementLevelsRaiseTargetAndRewardThenStartAgain() {
		PlayerPrefs.SetString("OverallScore", "Level2");
		PlayerPrefs.SetInt("OverallScoreAchievement", 400);
		PlayerPrefs.SetString("GamesPlayed", "Level3");
		PlayerPrefs.SetInt("GamesPlayedAchievement", 100);
		Play("Achievements");
		Assert.Equal("400 / 10000 score", Text("OverallScore"));
		Assert.Equal("120", Text("ScoreReward"));
		// 400 is below the 10000 target, so this reward can't be claimed yet.
		Assert.False(Find<Button>("OverallScoreButton").interactable);
		Assert.Equal("100 / 100 played", Text("GamesPlayed"));
		Assert.Equal("300", Text("GamesPlayedReward"));
		// 100 of 100 meets the target, so this one can be claimed.
		Assert.True(Find<Button>("GamesPlayedButton").interactable);
		Run("click Achievements.ReceiveReward GamesPlayed");
		Assert.Equal(300, PlayerPrefs.GetInt("Diamonds"));
		// Claiming deletes the level key, so the display falls back to the first level's target of
		// 10.
		Assert.False(PlayerPrefs.HasKey("GamesPlayed"));
		Assert.Equal("0 / 10 played", Text("GamesPlayed"));
	}

	[Fact]
	public void EquipSkinShowsEachSkinsEffect() {
		Play("Balls");
		foreach ((string skin, string effect) in new[] {
			("SunsetGold", "Effect:" + Environment.NewLine + "Chance for more Diamonds"),
			("Regenbogen2Gold", "Effect:" + Environment.NewLine + "1 Charge at start"),
			("BlauWeiß", "No Effect") }) {
			Run("click SkinsManager.EquipSkin " + skin);
			Assert.Equal(skin, PlayerPrefs.GetString("BallSkin"));
			Assert.Equal(effect, Text("SkinEffect"));
		}
	}

	[Fact]
	public void WorldRankOnlyAboveFullBoardsLastPlaceAndAsksForAName() {
		// One hundred entries of 1000 fill the board, so the short run can't beat last place.
		File.WriteAllLines(LeaderboardServer.path, Enumerable.Range(0, 100).Select(i => "P" + i + "|1000"));
		PlayerPrefs.SetString("SpielerName", "Anna");
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 1", "key LeftArrow", "wait 2");
		Assert.True(Find("gameOverPanel").activeSelf);
		Assert.False(Find("gameOverPanelHighscore").activeSelf);
		Assert.Equal("", Text("WorldRank"));
		Assert.DoesNotContain(File.ReadAllLines(LeaderboardServer.path), line => line.StartsWith("Anna|"));

		File.Delete(LeaderboardServer.path);
		PlayerPrefs.DeleteKey("SpielerName");
		// With no stored name there is no upload; the panel asks for a name instead.
		Play("UnlimitedLevel", "click BallMotor.StartBtn", "wait 1", "key LeftArrow", "wait 2", "click UiManager.reset 2");
		Assert.Equal("You reached global place 1 !!!", Text("WorldRank"));
		Assert.True(Find("SendPanel").activeSelf);
		Assert.False(File.Exists(LeaderboardServer.path));
	}

	[Fact]
	public void FailedUploadIsLoggedAndLeavesTheBoard() {
		File.WriteAllLines(LeaderboardServer.path, new[] { "Ben|50" });
		PlayerPrefs.SetString("SpielerName", "Anna");
		// The unreachable local port makes the upload fail; the rank is still shown, behind Ben's
		// 50.
		Play("UnlimitedLevel", "set Dreamlo.webURL http://127.0.0.1:1/lb/", "click BallMotor.StartBtn", "wait 1", "key LeftArrow", "wait 2");
		Assert.Equal("You reached global place 2 !!!", Text("WorldRank"));
		Assert.Equal(50, Dreamlo.instance.SpielerScore[0]);
		Assert.Equal(new[] { "Ben|50" }, File.ReadAllLines(LeaderboardServer.path));
	}
}
