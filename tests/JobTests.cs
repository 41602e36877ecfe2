/*
 * Drives the game end to end through Play, which builds the scene and runs text commands (tap,
 * press, swipe, wait, type) frame by frame. Each test then checks screen numbers, saved integers
 * read through Play.Pref, UI text, static fields and object positions. Play.SetPref changes saved
 * values between commands, and a Play built on an earlier one's prefsFile relaunches on the same
 * saved data. The first runner's scene is driven separately, through a Host with Launch and
 * Command, or by stepping frames with Engine.RunSeconds after setting Input fields by hand.
 */
using GoogleMobileAds.Api;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, played through the example's scene and its commands.</summary>
public class JobTests
{
	[Fact]
	public void Launch_SeedsOnceAndShowsTheMainScreen_ASecondLaunchKeepsWhatWasSaved()
	{
		Play play = new Play();
		// Screen number 0 is the main screen, and the launch also reports it in play.output.
		Assert.Equal(0, PauseTime_GUI.CurrentScreenNumber);
		Assert.Contains("screen 0", play.output);
		Assert.Equal(1, Play.Pref("TotalCoins"));
		Assert.Equal(500, Play.Pref("CurrentValueOfMagnetUpgrade"));
		Assert.Equal(1, Play.Pref("CurrentScoreMultiplier"));
		Assert.Equal(1, Play.Pref("IsFirstTime"));
		// The high score is shown inside a rich-text colour tag, so the expected string wraps the
		// saved 0 in that tag.
		Assert.Equal("<color=brown>0</color>", play.gui.RunHighScoreAtMainScreen.text);
		Assert.Equal("1", play.gui.TotalCoinAvailableAtShopScreen.text);
		Assert.Equal("500", play.gui.buyValueTextOfMagnet.text);
		Assert.Equal("<color=green>selected</color>", play.gui.isPlayerSelectedText.text);
		Assert.Equal("Collect 1 Magnet.", play.gui.Mission_1_Text.text);

		// Values changed after the first launch must survive a relaunch on the same prefs file:
		// 777 coins and a best run of 42 replace the seeded 1 and 0, so the second launch must not
		// reseed them.
		Play.SetPref("TotalCoins", 777);
		Play.SetPref("Run_highScore", 42);
		Play second = new Play(play.prefsFile);
		Assert.Equal(777, Play.Pref("TotalCoins"));
		Assert.Equal("777", second.gui.TotalCoinAvailableAtShopScreen.text);
		Assert.Equal("<color=brown>42</color>", second.gui.RunHighScoreAtMainScreen.text);
	}

	[Fact]
	public void StartARun_RunsAlongMinusZAndTheScoreRises()
	{
		Play play = new Play().Do("tap TapToStartText");
		Assert.Equal(1, PauseTime_GUI.CurrentScreenNumber);
		Assert.True(play.runner.enabled);
		// The menu camera's x matching the gameplay anchor shows that starting a run has moved the
		// camera to the gameplay screen.
		Assert.Equal(play.gui.SecCameraAtGamePlayScreenPosition.position.x, play.scene.menuCamera.transform.position.x);
		float z = play.position.z;
		int score = int.Parse(play.gui.myCurrentScoreTextMesh.text);
		play.Do("wait 1");
		// At the starting speed of 5 units a second, one second moves the runner about 5 along
		// minus z; the 0.1 margin either side allows for the last frame's step.
		Assert.InRange(play.position.z, z - 5.1f, z - 4.9f);
		int risen = int.Parse(play.gui.myCurrentScoreTextMesh.text) - score;
		// The score must rise by 25 to 30 in that second, and in whole steps of 5, so 25 or 30 are
		// the only values that pass.
		Assert.InRange(risen, 25, 30);
		Assert.Equal(0, risen % 5);
	}

	[Fact]
	public void RunControls_ChangeLanesJumpAndSweep()
	{
		Play play = new Play().Do("tap TapToStartText", "swipe right");
		// The third argument is the precision: x must match lane 2 of GameScene.Lanes to 3 decimal
		// places.
		Assert.Equal(GameScene.Lanes[2], play.position.x, 3);
		play.Do("swipe up");
		Assert.True(play.position.y > 0.2f);
		Assert.Equal(1, PlayerMove_V_2.jump_RightLane_Counter);
		play.Do("swipe down");
		// A swipe down during the jump must leave gravity at 17.
		Assert.Equal(17f, PlayerMove_V_2.gravity);
		play.Do("wait 0.5", "swipe left");
		Assert.Equal(GameScene.Lanes[1], play.position.x, 3);

		// A swipe down on the ground is a sweep: the controller's height drops to 0, is counted
		// once for the middle lane, and is back at 0.45 half a second later.
		play.Do("swipe down");
		CharacterController controller = play.runner.GetComponent<CharacterController>();
		Assert.Equal(0f, controller.height);
		Assert.Equal(1, PlayerMove_V_2.sweep_MiddleLane_Counter);
		play.Do("wait 0.5");
		Assert.Equal(0.45f, controller.height);

		// With super shoes a jump lasts 0.82 s; a swipe down in the air brings the runner down sooner.
		PlayerMove_V_2.jumpSpeed = 7f;
		play.Do("swipe up", "swipe down");
		Assert.InRange(play.position.y, 0f, 0.6f);
	}

	[Fact]
	public void Death_ShowsTheKeyPanel_ClosingItTalliesTheRun()
	{
		Play play = new Play();
		// With 3 deaths already saved, this death is expected to show the interstitial; the ads
		// test dies without this value and expects none.
		Play.SetPref("playerDeadCount", 3);
		play.DieAtBarrier();
		Assert.Equal("Use/Buy Life Keys to continue game", play.runner.lifeKeyHeadText.text);
		Assert.False(play.gui.PauseButton.activeSelf);
		// The runner runs along minus z, so the bull half a unit further along plus z stands just
		// behind it.
		Assert.Equal(play.position.z + 0.5f, play.runner.bullObj.position.z, 3);
		Assert.True(play.scene.ads.interstitial.isShown);

		int coins = CoinBehaviour_FakeCollider.coinCounter;
		int score = PlayerMove_V_2.scoreOfRun;
		// Two seconds after the key panel is closed the game-over screen, number 7, must be
		// showing, with its camera anchor and high-score scene.
		play.Do("press CloseKeyPanel", "wait 2");
		Assert.Equal(7, PauseTime_GUI.CurrentScreenNumber);
		// Worked tally: the seeded 1 coin plus the run's coins, and a run total of the score plus
		// 2 per coin; a score of 40 with 3 coins gives TotalCoins 4 and TotalRun 46, which on this
		// first run is also the best run.
		Assert.Equal(1 + coins, Play.Pref("TotalCoins"));
		Assert.Equal(score + coins * 2, Play.Pref("TotalRun"));
		Assert.Equal(score + coins * 2, Play.Pref("Run_highScore"));
		Assert.Equal(coins, Play.Pref("Coin_highScore"));
		Assert.True(play.runner.highScoreScene.activeSelf);
		Assert.Equal(play.runner.SecCameraAtGameOverScreenPosition.position.x, play.scene.menuCamera.transform.position.x);
	}

	[Fact]
	public void Coins_AreCollectedByDistanceInTheGame_AndByTriggerInTheFirstRunnersScene()
	{
		Play play = new Play().Do("tap TapToStartText", "wait 3");
		// Three seconds at 5 units a second reach the first three coins in the middle lane.
		Assert.Equal(3, CoinBehaviour_FakeCollider.coinCounter);
		Assert.Equal("3", play.scene.coinText.text);
		CoinBehaviour_FakeCollider[] coins = play.scene.map.GetComponentsInChildren<CoinBehaviour_FakeCollider>(true);
		// Taken coins are deactivated, not destroyed, so a search that includes inactive objects
		// finds exactly as many inactive coins as the counter shows.
		Assert.Equal(3, System.Array.FindAll(coins, coin => !coin.gameObject.activeSelf).Length);
		Assert.Contains(play.output, line => line.StartsWith("StarEffect_") && line.EndsWith(" shown"));

		// The two coins of the right lane are pulled across to the runner in the middle lane.
		PlayerMove_V_2.isMegnetPowerOn = true;
		play.Do("wait 1");
		// With the magnet on, every coin of the first section, including the right lane's, must be
		// inactive after one more second.
		Assert.All(play.scene.map.MapSections[0].GetComponentsInChildren<CoinBehaviour_FakeCollider>(true), coin => Assert.False(coin.gameObject.activeSelf));
		Assert.True(CoinBehaviour_FakeCollider.coinCounter > 3);

		// The first runner's scene is a separate game: statics are reset and its own Host is
		// launched, and its command output must report 3 coins after 3 seconds.
		Play.FreshStatics();
		Host host = FirstRunnerScene.Create();
		host.Launch();
		Assert.Contains("CoinCounterText: 3", host.Command("wait 3"));
	}

	[Fact]
	public void PowerUps_StartWhenReached_AndEndWhenTheirTimeIsUp()
	{
		Play play = new Play().Do("tap TapToStartText");
		PowerManagerScript powers = play.scene.powers;
		// Reach brings the runner to each pickup; afterwards the magnet pickup must hang under one
		// of its spawn points.
		play.Reach(powers.MegnetObject);
		Assert.True(PlayerMove_V_2.isMegnetPowerOn);
		Assert.True(powers.MegnetPowerIndicatorObjs.activeSelf);
		Assert.Contains(powers.MegnetPositionLists, spawnPoint => powers.MegnetObject.transform.parent == spawnPoint.transform);
		play.Reach(powers.SuperShoseObject);
		Assert.Equal(7f, PlayerMove_V_2.jumpSpeed);
		play.Reach(powers.SurfObject);
		// The surfboard raises speed from 5 to 6, and the cap copter taken next must bring it back
		// to 5.
		Assert.Equal(6f, PlayerMove_V_2.speed, 3);
		play.Reach(powers.ScoreMultiplierObject);
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.Equal("2x", powers.MultiplierTextIndicator.text);
		play.Reach(powers.CoinBagObject);
		Assert.Equal(6, play.runner.totalKeyCount);
		Assert.Equal(1, PlayerMove_V_2.CoinBag_Collected_Counter);
		// The cap copter ends a running surfboard: its speed back, its pickup shown again.
		play.Reach(powers.CapCopterObject);
		Assert.True(PlayerMove_V_2.isFlyPowerOn);
		Assert.False(PlayerMove_V_2.isSurfPowerOn);
		Assert.Equal(5f, PlayerMove_V_2.speed, 3);
		Assert.True(powers.SurfObject.activeSelf);
		Assert.All(powers.UpperCillingColliderList, ceiling => Assert.False(ceiling.isKinematic));
		// The cap copter's indicator must have shrunk below its starting width.
		Assert.True(powers.CapIndicatorScale.localScale.x < 0.6082197f);

		// The runner then stops at the barrier, where no pickup comes, while the powers run out.
		play.Do("swipe left", "wait 21");
		Assert.False(PlayerMove_V_2.isFlyPowerOn);
		Assert.False(PlayerMove_V_2.isMegnetPowerOn);
		// Jump speed must be back from the super shoes' 7 to 5.05, and the multiplier back from 2
		// to 1.
		Assert.Equal(5.05f, PlayerMove_V_2.jumpSpeed);
		Assert.Equal(1, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.All(powers.UpperCillingColliderList, ceiling => Assert.True(ceiling.isKinematic));
		Assert.True(powers.MegnetObject.activeSelf);
	}

	[Fact]
	public void PowerUpCopies_StartOnce_AndEndTheRegularPowerThatRuns()
	{
		Play play = new Play().Do("tap TapToStartText");
		PowerManagerScript powers = play.scene.powers;
		float speed = PlayerMove_V_2.speed;
		// Each pickup is reached first and then its copy, so the copy is taken while the regular
		// power runs.
		play.Reach(powers.SurfObject).Reach(powers.SurfBoardPowerCopyObject);
		// From the starting 5 the two surfboards together must give 10, and the copy must stay
		// hidden while the regular pickup is shown again.
		Assert.Equal(speed + 5f, PlayerMove_V_2.speed, 3);
		Assert.False(powers.SurfBoardPowerCopyObject.activeSelf);
		Assert.True(powers.SurfObject.activeSelf);
		play.Reach(powers.MegnetObject).Reach(powers.MegnetPowerCopyObject);
		Assert.True(PlayerMove_V_2.isMegnetPowerOn);
		Assert.False(powers.MegnetPowerCopyObject.activeSelf);
		Assert.True(powers.MegnetObject.activeSelf);
		play.Reach(powers.ScoreMultiplierObject).Reach(powers.D2XPowerCopyObject);
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.False(powers.D2XPowerCopyObject.activeSelf);
		Assert.True(powers.ScoreMultiplierObject.activeSelf);
	}

	[Fact]
	public void EndlessMap_MovesThePassedSectionToTheEndAndSpeedsUp()
	{
		Play play = new Play();
		Transform first = play.scene.map.MapSections[0];
		CallingMapMathodAtTriggerenter trainEnd = play.Find("Cube_TrainEnd").GetComponent<CallingMapMathodAtTriggerenter>();
		float trainZ = trainEnd.myListOfTrains[1].position.z;
		play.Do("tap TapToStartText", "wait 10");
		// After 10 seconds the first section must sit four section lengths along minus z, that is,
		// moved on past the sections after it.
		Assert.Equal(-4 * GameScene.SectionLength, first.position.z);
		// Speed steps up from 5 to 5.3 within 10 seconds and to 5.9 within 29.
		Assert.Equal(5.3f, PlayerMove_V_2.speed, 3);
		play.Do("wait 19");
		Assert.Equal(5.9f, PlayerMove_V_2.speed, 3);
		play.Do("wait 1.5");
		// After 30.5 seconds the train of Cube_TrainEnd must have moved 1400 further along minus
		// z, checked to one decimal place.
		Assert.Equal(trainZ - 1400f, trainEnd.myListOfTrains[1].position.z, 1);
	}

	[Fact]
	public void Cars_MoveOnceSeen_StopTheRunner_AndGoBackOutOfView()
	{
		Play play = new Play();
		CarBehaviour car = play.scene.map.GetComponentsInChildren<CarBehaviour>(true)[0];
		Vector3 start = car.transform.localPosition;
		play.Do("tap TapToStartText", "wait 5");
		// Five seconds in the car must still be disabled at its start; by 8 seconds it is moving
		// along plus z, toward the oncoming runner.
		Assert.False(car.enabled);
		Assert.Equal(start.z, car.transform.localPosition.z);
		play.Do("wait 3");
		Assert.True(car.enabled);
		Assert.True(car.transform.localPosition.z > start.z);
		// By 25 seconds the car must be back at its starting z and disabled again.
		play.Do("wait 17");
		Assert.Equal(start.z, car.transform.localPosition.z);
		Assert.False(car.enabled);

		// Switching to the right lane at 7 seconds puts the runner in a car's way, which must stop
		// it dead by 13 seconds.
		play = new Play().Do("tap TapToStartText", "wait 7", "swipe right", "wait 6");
		Assert.Equal(0f, PlayerMove_V_2.speed);
		Assert.True(PlayerMove_V_2.isDead);
	}

	[Fact]
	public void Cameras_FollowAndAimAtTheRunner()
	{
		Play play = new Play().Do("tap TapToStartText", "wait 1");
		Transform camera = play.scene.gameCamera.transform;
		// The camera must stay 1.3 to 1.5 units along plus z from the runner, turned 180 degrees
		// to face minus z and pitched down.
		Assert.InRange(camera.position.z - play.position.z, 1.3f, 1.5f);
		Assert.Equal(180f, camera.eulerAngles.y, 1);
		Assert.True(camera.eulerAngles.x > 0f);
	}

	[Fact]
	public void Scenery_ScrollsSwingsAndTheBullRunsThenStops()
	{
		Play play = new Play();
		Animation bull = play.runner.bull;
		Assert.Equal(play.runner.BBScript.runAnimation.name, bull.playing);
		// On the main screen the bull plays its run animation at speed 1.4, and the road's texture
		// has already scrolled.
		Assert.Equal(1.4f, bull[bull.playing].speed);
		Material road = play.Find("RoadSurface").GetComponent<Renderer>().material;
		Assert.True(road.GetTextureOffset("_MainTex").x > 0f);
		CraneHookMovements hook = play.Find("CraneHook").GetComponent<CraneHookMovements>();
		CraneHookMovements reversed = play.Find("CraneHookReversed").GetComponent<CraneHookMovements>();
		Assert.Equal(hook.HangingCurve.Evaluate(Time.time), hook.transform.eulerAngles.z, 3);
		// Both hooks follow their curve by time; the reversed hook must be 2 seconds ahead on the
		// same curve.
		Assert.Equal(reversed.HangingCurve.Evaluate(Time.time + 2f), reversed.transform.eulerAngles.z, 3);
		play.Do("wait 5");
		// After 5 seconds the bull's script must be disabled.
		Assert.False(play.runner.BBScript.enabled);

		play.Do("tap TapToStartText", "wait 3");
		// Three seconds into a run the bull is 2.5 units behind the runner, and after 9 more about
		// 4.
		Assert.Equal(2.5f, play.runner.bullObj.position.z - play.position.z, 3);
		play.Do("wait 9");
		Assert.InRange(play.runner.bullObj.position.z - play.position.z, 3.95f, 4.15f);
	}

	[Fact]
	public void PauseAndResume_StopTimeAndCountDownBeforePlay()
	{
		Play play = new Play().Do("tap TapToStartText", "wait 1", "tap PauseButton");
		Assert.Equal(2, PauseTime_GUI.CurrentScreenNumber);
		// Pause sets the time scale to 0.00001 and disables the runner, so 2 seconds of waiting
		// must leave z exactly unchanged.
		Assert.Equal(0.00001f, Time.timeScale);
		Assert.False(play.runner.enabled);
		float z = play.position.z;
		play.Do("wait 2");
		Assert.Equal(z, play.position.z);

		play.Do("tap ResumeButton");
		Assert.Equal(1, PauseTime_GUI.CurrentScreenNumber);
		// Resuming counts 3, 2, 1 and GO! a second apart; 0.6 seconds after GO! time runs at 1
		// again and the countdown is hidden.
		Assert.Equal("3", play.gui.textOfSecondsText.text);
		play.Do("wait 1");
		Assert.Equal("2", play.gui.textOfSecondsText.text);
		play.Do("wait 1");
		Assert.Equal("1", play.gui.textOfSecondsText.text);
		play.Do("wait 1");
		Assert.Equal("GO!", play.gui.textOfSecondsText.text);
		play.Do("wait 0.6");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(play.gui.textOfSecondsGameObject.activeSelf);
		Assert.True(play.gui.PauseButton.activeSelf);
		play.Do("wait 0.5");
		// Half a second at 5 units a second is 2.5 units, so the runner must be more than 2 past
		// the paused z.
		Assert.True(play.position.z < z - 2f);
	}

	[Fact]
	public void SettingsAndNavigation()
	{
		Play play = new Play();
		BannerView banner = BannerOf(play);
		play.Do("tap SettingButton");
		Assert.Equal(3, PauseTime_GUI.CurrentScreenNumber);
		Assert.True(banner.isShown);
		// Help and then Back must return to settings (3) and hide the settings screen's back
		// button.
		play.Do("tap Help_Buttion", "tap BackButton");
		Assert.Equal(3, PauseTime_GUI.CurrentScreenNumber);
		Assert.False(play.gui.backButtonAtSettingScreen.activeSelf);
		play.Do("tap Sound_OnButtion");
		Assert.Equal(0f, AudioListener.volume);
		play.Do("tap Sound_OffButtion");
		Assert.Equal(1f, AudioListener.volume);
		play.Do("tap GoHomeButton", "tap MissionButton");
		// The banner shows on the settings and mission (6) screens and hides on the main screen.
		Assert.Equal(6, PauseTime_GUI.CurrentScreenNumber);
		Assert.True(banner.isShown);
		play.Do("tap GoHomeButton");
		Assert.Equal(0, PauseTime_GUI.CurrentScreenNumber);
		Assert.False(banner.isShown);

		// Far enough to take coins and the 2x copy, and to pass the car.
		play = new Play();
		CarBehaviour car = play.scene.map.GetComponentsInChildren<CarBehaviour>(true)[0];
		Vector3 carStart = car.transform.localPosition;
		// Fourteen seconds of running must take coins and the 2x copy and put the car past the
		// camera along plus z.
		play.Do("tap TapToStartText", "wait 14");
		Assert.True(car.transform.position.z > play.scene.gameCamera.transform.position.z);
		Assert.False(play.scene.powers.D2XPowerCopyObject.activeSelf);
		Assert.NotEqual("0", play.scene.coinText.text);
		play.Do("tap PauseButton", "tap SettingButton", "tap Help_Buttion");
		// From pause, settings and help give screen 8; each Back steps back one screen, to
		// settings (3) and then pause (2).
		Assert.Equal(8, PauseTime_GUI.CurrentScreenNumber);
		play.Do("tap BackButton");
		Assert.Equal(3, PauseTime_GUI.CurrentScreenNumber);
		play.Do("tap BackButton");
		Assert.Equal(2, PauseTime_GUI.CurrentScreenNumber);
		// Going home from pause must reset the run: time at 1, runner disabled at z 0, camera at
		// the main anchor, every coin and the 2x copy shown again, the coin text 0, and the car
		// disabled at its start.
		play.Do("tap GoHomeButton");
		Assert.Equal(0, PauseTime_GUI.CurrentScreenNumber);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(play.runner.enabled);
		Assert.Equal(0f, play.position.z, 2);
		Assert.Equal(play.gui.SecCameraAtMainScreenPosition.position.x, play.scene.menuCamera.transform.position.x);
		Assert.All(play.scene.map.GetComponentsInChildren<CoinBehaviour_FakeCollider>(true), coin => Assert.True(coin.gameObject.activeSelf));
		Assert.Equal("0", play.scene.coinText.text);
		Assert.True(play.scene.powers.D2XPowerCopyObject.activeSelf);
		Assert.False(car.enabled);
		Assert.Equal(carStart, car.transform.localPosition);
	}

	static BannerView BannerOf(Play play)
	{
		// Reads LoadAd's non-public instance field bannerView by reflection; if LoadAd has no such
		// field, GetField gives null and the call throws.
		return (BannerView)typeof(LoadAd).GetField("bannerView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(play.scene.ads);
	}

	[Fact]
	public void Characters_BrowseSelectAndBuy()
	{
		Play play = new Play().Do("tap MeButton", "tap PlayerNextButton");
		// Runner 1 is shown first, so one tap on next gives runner 2 with its buy button shown.
		Assert.Equal(2, PauseTime_GUI.PlayerNumber);
		Assert.Equal("Runner 2", play.gui.PlayerNo.text);
		Assert.True(play.gui.PlayerListByeValueButton[0].activeSelf);
		play.Do("tap SelectPlayer");
		// Without coins, selecting the locked runner only shows the not-enough-coins indicator and
		// keeps runner 1 selected.
		Assert.True(play.gui.notEnoughCoinsTextIndicator.activeSelf);
		Assert.Equal(0, Play.Pref("isUnlockedPlaye_2"));
		Assert.Equal(1, Play.Pref("PlayerSelected"));

		Play.SetPref("TotalCoins", 70000);
		play.Do("tap SelectPlayer");
		// Worked price: 70000 coins less the 10000 left shows runner 2 costs 60000.
		Assert.Equal(10000, Play.Pref("TotalCoins"));
		Assert.Equal(1, Play.Pref("isUnlockedPlaye_2"));
		Assert.False(play.gui.PlayerListByeValueButton[0].activeSelf);
		// Buying unlocks the runner without selecting it; a second tap selects it and puts its
		// texture on the player material.
		Assert.Equal(1, Play.Pref("PlayerSelected"));
		play.Do("tap SelectPlayer");
		Assert.Equal(2, Play.Pref("PlayerSelected"));
		Assert.Equal("PlayerTexture_2", play.gui.MainPlayerMaterial.mainTexture.name);
		Assert.True(play.gui.ObjectOfPlayer_2.activeSelf);

		play.Do("tap PlayerNextButton", "tap PlayerNextButton", "tap PlayerNextButton");
		// Three more taps from runner 2 reach 5, the last, where the next button is hidden;
		// previous then steps back to 4.
		Assert.Equal(5, PauseTime_GUI.PlayerNumber);
		Assert.False(play.gui.SelectNextPlayeButtonGameobject.activeSelf);
		play.Do("tap PlayerPreviousButton");
		Assert.Equal(4, PauseTime_GUI.PlayerNumber);
	}

	[Fact]
	public void Shop_BuysAnUpgrade_AndTheKeyStoreAnswersUnpaid()
	{
		Play play = new Play();
		Play.SetPref("LifeKeyCount", 5);
		play.Do("tap ShopButton", "tap Buy_KEY");
		// A key purchase is not paid here: the 5 keys stay, no cart or store stays open, the store
		// holds no key and sound stays at 1.
		Assert.Equal(5, Play.Pref("LifeKeyCount"));
		Assert.False(PauseTime_GUI.cartOpened);
		Assert.False(LifeKey.SoomlaKeyStoreOpened);
		Assert.Equal(0, StoreInventory.GetItemBalance("key"));
		Assert.Equal(1f, AudioListener.volume);

		play.Do("tap _StoreButton", "tap Buy_CAPCOPTER");
		Assert.True(play.gui.notEnoughCoinsTextIndicator.activeSelf);
		Play.SetPref("TotalCoins", 600);
		play.Do("tap Buy_CAPCOPTER");
		// Worked upgrade: 600 coins less the 100 left shows the first cap copter upgrade costs
		// 500; the next price becomes 2000, the first bar fills, and the power lasts 40 seconds.
		Assert.Equal(100, Play.Pref("TotalCoins"));
		Assert.Equal(1, Play.Pref("UpgradeCounterCapCounter"));
		Assert.Equal(2000, Play.Pref("CurrentValueOfCapCopterUpgrade"));
		Assert.Equal("2000", play.gui.buyValueTextOfCapCopter.text);
		Assert.True(play.gui.List_Of_CapCopter_Upgradebar[0].activeSelf);
		Assert.Equal(40f, PowerManagerScript.timeIntervalOfCapCopterpower);
		play.Do("tap _PowerUpsButton");
		Assert.True(play.gui.StoreTabObjects.activeSelf);

		play = new Play().DieAtBarrier().Do("press CloseKeyPanel", "tap ShopButton", "tap Buy_KEY");
		// After a death the key purchase is still unpaid, and the key count text shows the 5 keys.
		Assert.Equal(5, Play.Pref("LifeKeyCount"));
		Assert.Equal("Life Key:5", play.runner.lifeKeyCount.text);
	}

	[Fact]
	public void AdRemoval_IsUnpaid_UntilTheStoreReportsTheRemoverOwned()
	{
		Play play = new Play().Do("tap AdRemover");
		Assert.False(LifeKey.adRemoverPurchaseOpened);
		Assert.False(PauseTime_GUI.cartOpened);
		// Tapping the remover buys nothing, so the banner still shows on the settings screen.
		Assert.False(adRemove.adRemovedFromGame);
		play.Do("tap SettingButton");
		Assert.True(BannerOf(play).isShown);

		// Once the store holds one remover item, a tenth of a second is enough for the game to
		// remove its ads: banner hidden and interstitial destroyed.
		StoreInventory.GiveItem(adRemove.AdRemoverItemId, 1);
		play.Do("wait 0.1");
		Assert.True(adRemove.adRemovedFromGame);
		Assert.False(BannerOf(play).isShown);
		Assert.True(play.scene.ads.interstitial.isDestroyed);
	}

	[Fact]
	public void Ads_BannerAndInterstitialFollowTheScreens()
	{
		Play play = new Play();
		Assert.True(BannerOf(play).isLoaded);
		Assert.False(BannerOf(play).isShown);
		InterstitialAd first = play.scene.ads.interstitial;
		Assert.True(first.IsLoaded());
		play.Do("tap TapToStartText");
		// Starting a run destroys the first interstitial and loads a new one.
		Assert.True(first.isDestroyed);
		Assert.True(play.scene.ads.interstitial.IsLoaded());
		play.Do("wait 3", "swipe left", "wait 5");
		// Dying with no earlier deaths saved shows no interstitial.
		Assert.False(play.scene.ads.interstitial.isShown);
		InterstitialAd beforeKey = play.scene.ads.interstitial;
		play.Do("press UseKey");
		// Using a key destroys the interstitial and puts a new one in its place.
		Assert.True(beforeKey.isDestroyed);
		Assert.NotSame(beforeKey, play.scene.ads.interstitial);
	}

	[Fact]
	public void GameOverScreen_ReplayHomeAndShop()
	{
		Play play = new Play().DieAtBarrier().Do("press CloseKeyPanel", "tap ReplayButton");
		Assert.Equal(1, PauseTime_GUI.CurrentScreenNumber);
		Assert.True(play.runner.enabled);
		// A replay starts a new run from near z 0, with the key count text at 5.
		Assert.InRange(play.position.z, -2f, -0.5f);
		Assert.Equal("5", play.runner.keyCountTextInGame.text);

		play = new Play().DieAtBarrier().Do("press CloseKeyPanel", "tap ShopButton");
		Assert.Equal(5, PauseTime_GUI.CurrentScreenNumber);
		play.Do("tap GoHomeButton");
		Assert.Equal(0, PauseTime_GUI.CurrentScreenNumber);
		// Going home from the game-over screen's shop puts the runner back at z 0.
		Assert.Equal(0f, play.position.z, 2);
	}

	[Fact]
	public void Facebook_SubmitsTheHighScoreAndShowsTheLeaderboard()
	{
		Play play = new Play().DieAtBarrier().Do("press CloseKeyPanel", "tap GoFacebookButton");
		int best = Play.Pref("Run_highScore");
		Assert.True(FB.IsLoggedIn);
		// The first leaderboard line must show the saved best run, and the score submission must
		// be reported as a success in the log.
		Assert.Equal("Local: " + best, play.gui.facebookTextMesh[0].text);
		Assert.True(play.gui.facebookTextMesh[0].gameObject.activeSelf);
		Assert.Contains("submitScoreSuccessSample {\"success\":true}", play.log.ToString());
		// The profile picture is the blank texture, and the screen stays at game over (7).
		Assert.Equal("blank", play.gui.FBProfilePicDisplayMaterial.mainTexture.name);
		Assert.Equal(7, PauseTime_GUI.CurrentScreenNumber);

		play.Do("tap GoFacebookButton");
		// A second tap moves the camera to the Facebook anchor on screen 5.
		Assert.Equal(5, PauseTime_GUI.CurrentScreenNumber);
		Assert.Equal(play.gui.SecCameraAtFacebookScreenPosition.position.x, play.scene.menuCamera.transform.position.x);
		play.Do("tap GoHomeButton", "tap TapToStartText", "wait 1");
		// The local score must also show in the game's Facebook text once a new run starts.
		Assert.Equal("Local: " + best, play.gui.FacebookTextMesh.text);

		// A fresh player has no score there yet: the empty leaderboard is shown all the same.
		play = new Play().Do("tap GoFacebookButton", "tap GoFacebookButton");
		Assert.Equal(5, PauseTime_GUI.CurrentScreenNumber);
		Assert.DoesNotContain("Exception", play.log.ToString());
	}

	[Fact]
	public void HiddenCombination_UnlocksTheBackDoor_AndOnlyTheCodesWordAddsCoins()
	{
		Play play = new Play().Do("tap ShopButton", "tap GoHomeButton", "tap MeButton", "tap PlayerNextButton", "tap GoHomeButton", "tap SettingButton", "tap Sound_OnButtion", "tap GoHomeButton");
		// This sequence of eight taps from launch must show the hidden button.
		Assert.True(play.gui.BackDoorButton.activeSelf);
		play.DieAtBarrier().Do("press CloseKeyPanel", "wait 1");
		int coins = Play.Pref("TotalCoins");
		// A wrong word must leave the coins unchanged; the right word, read from the non-public
		// field myCode, adds 50000.
		play.Do("tap MyPaswrdButton", "type wrong word");
		Assert.Equal(coins, Play.Pref("TotalCoins"));
		string word = (string)typeof(PauseTime_GUI).GetField("myCode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(play.gui);
		play.Do("tap MyPaswrdButton", "type " + word);
		Assert.Equal(coins + 50000, Play.Pref("TotalCoins"));

		// The same sequence after two extra taps must leave the button hidden.
		play = new Play().Do("tap MeButton", "tap GoHomeButton", "tap ShopButton", "tap GoHomeButton", "tap MeButton", "tap PlayerNextButton", "tap GoHomeButton", "tap SettingButton", "tap Sound_OnButtion", "tap GoHomeButton");
		Assert.False(play.gui.BackDoorButton.activeSelf);
	}

	[Fact]
	public void FirstRunner_ChangesLanesAndJumps()
	{
		Play.FreshStatics();
		Host host = FirstRunnerScene.Create();
		host.Launch();
		Transform runner = GameObject.Find("playerPosition").transform;
		host.Command("swipe left");
		host.Command("wait 0.3");
		// Left from the middle reaches lane 0; a second left must keep the runner in lane 0.
		Assert.Equal(GameScene.Lanes[0], runner.position.x, 3);
		host.Command("swipe left");
		host.Command("wait 0.3");
		Assert.Equal(GameScene.Lanes[0], runner.position.x, 3);
		host.Command("swipe right");
		host.Command("wait 0.3");
		host.Command("swipe right");
		host.Command("wait 0.3");
		Assert.Equal(GameScene.Lanes[2], runner.position.x, 3);

		Animation animation = runner.GetComponent<Animation>();
		// The jump starts on the Jump button's release, and Input.EndFrame clears the flag after
		// one frame, so setting it once is a single press.
		Input.jumpReleased = true;
		Engine.RunSeconds(0.2f);
		Assert.True(runner.position.y > 0.3f);
		// The jump animation plays during the jump and the run animation again 1.2 seconds later;
		// a swipe up must jump too.
		Assert.Equal("jumpAnimation", animation.playing);
		Engine.RunSeconds(1f);
		Assert.Equal("runAnimation", animation.playing);
		host.Command("swipe up");
		Assert.True(runner.position.y > 0.1f);

		// A lane change in the air keeps the jump's height and the run's pace (5 a second).
		Engine.RunSeconds(1f);
		Input.jumpReleased = true;
		Engine.RunSeconds(0.15f);
		float z = runner.position.z;
		host.Command("swipe left");
		Assert.True(runner.position.y > 1.2f);
		// The check expects the swipe to take a third of a second at 5 units a second, 5 × 1/3 ≈
		// 1.67 units along minus z, to one decimal place.
		Assert.Equal(z - 5f / 3f, runner.position.z, 1);
		host.Command("wait 1");
		Assert.Equal(GameScene.Lanes[1], runner.position.x, 3);
	}
}
