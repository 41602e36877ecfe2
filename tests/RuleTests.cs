/*
 * Each test runs the game through Play, which rebuilds the scene, statics and progress file when
 * constructed, then sets saved progress with SetPref, drives host commands and checks statics,
 * prefs and UI objects. Tests that build a second Play partway through start their second case
 * from fresh statics and a new progress file, so the cases share nothing. The one exception passes
 * the first prefs file on, to show what survives a restart.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, related cases grouped.</summary>
public class RuleTests
{
	[Fact]
	public void LaneChanges_StopAtTheOuterLanes()
	{
		// Two left swipes from the start lane reach the outer left lane, and the asserts compare x
		// to three decimal places.
		Play play = new Play().Do("tap TapToStartText", "swipe left", "swipe left");
		Assert.Equal(GameScene.Lanes[0], play.position.x, 3);
		// From lane 0 the first two right swipes reach lane 2, and the third must leave the runner
		// there.
		play.Do("swipe right", "swipe right", "swipe right");
		Assert.Equal(GameScene.Lanes[2], play.position.x, 3);
	}

	[Fact]
	public void AStoppedRunner_DiesOnlyAfterTheTwoSecondGrace()
	{
		Play play = new Play().Do("tap TapToStartText");
		// Speed is zeroed only after the run starts. Death must then come between 1.4 s and 1.9 s
		// of standing still.
		PlayerMove_V_2.speed = 0f;
		play.Do("wait 1.4");
		Assert.False(PlayerMove_V_2.isDead);
		Assert.False(play.scene.lifeKeyPanel.activeSelf);
		play.Do("wait 0.5");
		Assert.True(PlayerMove_V_2.isDead);
	}

	[Fact]
	public void Continue_SpendsAKey_AndIsRefusedWithNone()
	{
		Play play = new Play();
		// The key count is set after the constructor has made the new progress file. SetPref saves
		// it at once, so the run reads one key.
		Play.SetPref("LifeKeyCount", 1);
		play.DieAtBarrier().Do("press UseKey");
		Assert.False(play.scene.lifeKeyPanel.activeSelf);
		Assert.Equal(0, Play.Pref("LifeKeyCount"));
		Assert.False(PlayerMove_V_2.isDead);
		// The score rises at its rate before the death: 5 every 0.18 s.
		int score = PlayerMove_V_2.scoreOfRun;
		play.Do("wait 1");
		Assert.InRange(PlayerMove_V_2.scoreOfRun - score, 25, 30);

		play = new Play();
		Play.SetPref("LifeKeyCount", 0);
		play.DieAtBarrier();
		Assert.Equal("Buy Life Keys to continue game", play.runner.lifeKeyHeadText.text);
		Assert.Equal(play.runner.buttonDisableColor, play.runner.keyButton.color);
		play.Do("press UseKey");
		Assert.True(play.scene.lifeKeyPanel.activeSelf);
		Assert.True(PlayerMove_V_2.isDead);
		// With no key the panel stays open, and this message must hide itself within two seconds.
		Assert.True(play.runner.noLifeKeyUIMessage.activeSelf);
		play.Do("wait 2");
		Assert.False(play.runner.noLifeKeyUIMessage.activeSelf);
	}

	[Fact]
	public void GameOver_AdvancesTheMissionRoundOnlyWhenAllThreeAreMet()
	{
		Play play = new Play();
		// Missions 2 and 3 are preset, and the magnet pickup sets mission 1. All three are then
		// met at game over, so the multiplier becomes 2 and the completions clear.
		Play.SetPref("Mission_2_Completion", 1);
		Play.SetPref("Mission_3_Completion", 1);
		play.Do("tap TapToStartText").Reach(play.scene.powers.MegnetObject).DieAtBarrier().Do("press CloseKeyPanel");
		Assert.Equal(2, Play.Pref("CurrentScoreMultiplier"));
		Assert.Equal(0, Play.Pref("Mission_1_Completion"));
		Assert.Equal(0, Play.Pref("Mission_3_Completion"));

		play = new Play();
		Play.SetPref("Mission_3_Completion", 1);
		play.Do("tap TapToStartText").Reach(play.scene.powers.MegnetObject).DieAtBarrier().Do("press CloseKeyPanel");
		// Only missions 1 and 3 are met here, so the multiplier stays 1 and both completions are
		// kept.
		Assert.Equal(1, Play.Pref("CurrentScoreMultiplier"));
		Assert.Equal(1, Play.Pref("Mission_1_Completion"));
		Assert.Equal(0, Play.Pref("Mission_2_Completion"));
		Assert.Equal(1, Play.Pref("Mission_3_Completion"));
	}

	[Fact]
	public void Pause_RaisesTheMultiplierOnlyWhenAllThreeMissionsAreDone()
	{
		Play play = new Play();
		Play.SetPref("Mission_1_Completion", 1);
		Play.SetPref("Mission_2_Completion", 1);
		Play.SetPref("Mission_3_Completion", 1);
		play.Do("tap TapToStartText", "tap PauseButton");
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.Equal("2x", play.gui.ScoreMultiplierTextAtPlayArea.text);
		Assert.True(play.gui.Mission_3_P_Compltion_indicatior.activeSelf);
		// Once a run: pausing again leaves it.
		play.Do("tap ResumeButton", "wait 4", "tap PauseButton");
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);

		play = new Play();
		Play.SetPref("Mission_1_Completion", 1);
		Play.SetPref("Mission_3_Completion", 1);
		play.Do("tap TapToStartText", "tap PauseButton");
		Assert.Equal(1, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.False(play.gui.Mission_2_P_Compltion_indicatior.activeSelf);
	}

	[Fact]
	public void Upgrades_StepTheirPrice_StopAtLevelFour_AndKeepTheirDurationAfterARestart()
	{
		Play play = new Play();
		Play.SetPref("TotalCoins", 100000);
		play.Do("tap ShopButton", "tap _StoreButton");
		// These are the stored next prices after each buy. The coins spent are 500 + 2000 + 5000 +
		// 10000, so each buy costs the price stored before it. The duration goes 40, 60, 80, 100
		// s.
		int[] prices = { 2000, 5000, 10000, 20000 };
		for (int level = 1; level <= 4; level++) {
			play.Do("tap Buy_MAGNET");
			Assert.Equal(level, Play.Pref("UpgradeCounterMagnet"));
			Assert.Equal(prices[level - 1], Play.Pref("CurrentValueOfMagnetUpgrade"));
			Assert.Equal(20f + 20f * level, PowerManagerScript.timeIntervalOfMegnetpower);
		}
		Assert.Equal(100000 - 500 - 2000 - 5000 - 10000, Play.Pref("TotalCoins"));
		Assert.False(play.gui.BuyButtonOfMagnet.activeSelf);
		Assert.All(play.gui.List_Of_Magnet_Upgradebar, bar => Assert.True(bar.activeSelf));
		// At level four the buy button is hidden, so the host refuses the tap.
		Assert.Equal(new[] { "Buy_MAGNET is not in view" }, play.host.Command("tap Buy_MAGNET"));

		// Reusing the prefs file resets the statics but keeps progress. The duration must
		// therefore come back as 100 s, level four, from the saved count.
		new Play(play.prefsFile);
		Assert.Equal(100f, PowerManagerScript.timeIntervalOfMegnetpower);
	}

	[Fact]
	public void ACoinBag_AddsAKeyAndAHundredCoinsToTheTally()
	{
		Play play = new Play().Do("tap TapToStartText");
		play.Reach(play.scene.powers.CoinBagObject).DieAtBarrier().Do("press CloseKeyPanel");
		Assert.Equal(1 + CoinBehaviour_FakeCollider.coinCounter + 100, Play.Pref("TotalCoins"));
		Assert.Equal("Keys 6", play.runner.BegScoreText.text);
	}
}
