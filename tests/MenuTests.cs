/*
 * Drives the built scene through text commands and simulated time to check pause, mute, stats,
 * share, rating, promo, exit and scenery behaviour. Each test starts from the fresh save made by
 * the base constructor. Helpers play a seeded run to game over and poll for it with a cap. Another
 * helper captures what commands print to the console, so share and store links can be checked as
 * text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// Starts a run, charges, waits out eight seconds and fires once, then polls for game over;
	/// callers seed Random first so the run plays the same way each time.
	/// </summary>
	static void PlayFreshRunToGameOver(){
		Do("GameVars startNow");
		Wait(0.5f);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(8);
		Do("Duterte fireGunDown");
		Wait(3);
		RunUntilGameOver();
	}

	static void RunUntilGameOver(){
		// Polls in half-second steps for at most 80 steps (40 simulated seconds); the assert after
		// the loop fails the test if the run never ended.
		for (int i = 0; i < 80 && !G.isGameOver; i++) Wait(0.5f);
		Assert.True(G.isGameOver);
	}

	/// <summary>
	/// Swaps Console.Out for a StringWriter while the commands run and restores it in finally, so a
	/// throwing command still leaves the console as it was; the result holds every printed line,
	/// such as the OpenURL lines.
	/// </summary>
	static string Printed(params string[] lines){
		var old = Console.Out;
		var w = new StringWriter();
		Console.SetOut(w);
		try { foreach (var l in lines) Do(l); } finally { Console.SetOut(old); }
		return w.ToString();
	}

	[Fact]
	public void PauseMenuStopsTheGameUntilResumedAndMuteSilencesBothSources(){
		Do("GameVars startNow");
		Wait(2.5f);
		Do("GameVars showPauseMenu");
		Assert.True(Screen("pauseMenu").activeSelf);
		// The pause menu sets timeScale to zero, so three waited seconds must change neither the
		// meter count nor the street's x.
		Assert.Equal(0f, Time.timeScale);
		int meters = G.meters;
		var street = UnityEngine.Object.FindObjectOfType<sideScrollGameObj>().transform;
		float x = street.position.x;
		Wait(3);
		Assert.Equal(meters, G.meters);
		Assert.Equal(x, street.position.x);
		// gotoNo closes the menu and restores a timeScale of 1; 2.1 seconds later at least two
		// more meters must have been counted.
		Do("GameVars gotoNo");
		Assert.False(Screen("pauseMenu").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Wait(2.1f);
		Assert.True(G.meters >= meters + 2);
		// The plain pause screen is a separate path, and unpausing it gives a timeScale of 1.09
		// rather than 1.
		Do("GameVars pauseNow");
		Assert.True(Screen("pauseScreen").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Do("GameVars unPauseNow");
		Assert.False(Screen("pauseScreen").activeSelf);
		Assert.Equal(1.09f, Time.timeScale);
		// The sound system must carry at least two AudioSource components, and toggleMute flips
		// both together.
		var sources = SoundSystem.instance.GetComponents<AudioSource>();
		Do("GameVars toggleMute");
		Assert.True(sources[0].mute && sources[1].mute);
		Do("GameVars toggleMute");
		Assert.False(sources[0].mute || sources[1].mute);
	}

	[Fact]
	public void AfterGameOverMetersStopAndThePauseMenuWillNotOpen(){
		Do("GameVars startNow");
		RunUntilGameOver();
		// Once game over is set, the meter count must hold for two seconds, and showPauseMenu must
		// do nothing, leaving timeScale nonzero.
		int meters = G.meters;
		Wait(2);
		Assert.Equal(meters, G.meters);
		Do("GameVars showPauseMenu");
		Assert.False(Screen("pauseMenu").activeSelf);
		Assert.NotEqual(0f, Time.timeScale);
	}

	[Fact]
	public void StatsScreenShowsEachLifetimeTotal(){
		// Order matters: the i-th key must appear in txtStats[i], so each key gets the distinct
		// value 11+i; highScore at index 6, for example, gets 17.
		string[] keys = { "ov_kills", "ov_badges", "ov_nasuntok", "ov_nahaloblaks", "ov_nasaksak", "ov_bigBossBest", "highScore", "ov_nabato", "ov_nasagasaan" };
		// Stored keys carry the save suffix, as in ov_killssave1.
		for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i] + "save1", 11 + i);
		Do("GameVars showStatsScreen");
		Assert.True(Screen("statscreen").activeSelf);
		for (int i = 0; i < keys.Length; i++) Assert.Equal("" + (11 + i), G.txtStats[i].text);
	}

	[Fact]
	public void AFinishedRunAddsItsKillsAndBestScoreToTheStats(){
		// Seeds five lifetime kills before relaunching, so the stats screen must show 5 plus this
		// run's kills; index 6 is the high score slot, which on a fresh save equals this run's
		// score.
		PlayerPrefs.SetInt("ov_killssave1", 5);
		Relaunch();
		UnityEngine.Random.InitState(4);
		PlayFreshRunToGameOver();
		Wait(3.5f);
		Assert.True(G.kills > 0);
		Do("GameVars showStatsScreen");
		Assert.Equal("" + (5 + G.kills), G.txtStats[0].text);
		Assert.Equal("" + G.score, G.txtStats[6].text);
	}

	[Fact]
	public void SharePostsCarryTheScoreAndRatingIsRemembered(){
		UnityEngine.Random.InitState(4);
		PlayFreshRunToGameOver();
		string score = G.scoreText.text;
		Assert.NotEqual("0", score);
		// Share text appears URL-encoded in the printed link, so the expected phrase is escaped
		// the same way with Uri.EscapeDataString.
		string fb = Printed("GameVars FacebookPost");
		Assert.Contains("OpenURL: http://facebook.com/dialog/feed?", fb);
		Assert.Contains(Uri.EscapeDataString("My score is " + score + "!"), fb);
		Assert.Contains(Uri.EscapeDataString("My highscore is " + score + "!"), Printed("GameVars TwitterPost"));
		Do("GameVars showRateUs");
		// Visiting the store page closes the rating screen and stores a flag whose key holds the
		// app version and the save suffix.
		Assert.Contains("OpenURL: http://play.google.com/store/apps/details?id=com.example.dutertegame", Printed("GameVars gotoAppSite"));
		Assert.False(Screen("rateUsScreen").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("isRateus_1.0save1"));
	}

	[Fact]
	public void PromoScreensEachGiveWayToTheNextOnceVisited(){
		string[] screens = { "batoAdsScreen", "manananggalAdsScreen", "helixAdsScreen" };
		string[] gotos = { "gotoBatoAppSite", "gotoMananggalAppSite", "gotoHelixRunAppSite" };
		// Makes four passes: on pass i, showBatoAds must show only screen i, and visiting that
		// screen's link hides it so the next call moves on; by the fourth pass all three have been
		// visited and none shows.
		for (int i = 0; i <= 3; i++) {
			Do("Manager showBatoAds");
			// i == j is true only for the expected screen, so one assert per screen checks both
			// the shown case and the hidden ones.
			for (int j = 0; j < 3; j++) Assert.Equal(i == j, Screen(screens[j]).activeSelf);
			if (i == 3) break;
			Assert.Contains("OpenURL: http", Printed("Manager " + gotos[i]));
			Assert.False(Screen(screens[i]).activeSelf);
		}
	}

	[Fact]
	public void RateUsIsAskedAtTheSecondGameOverOfALaterLaunchUntilRatedForThisVersion(){
		Wait(0.5f);
		// A relaunch on the same save counts as a later launch, so isFirstTry reads "no".
		Relaunch();
		Wait(0.5f);
		Assert.Equal("no", Manager.instance.isFirstTry);
		// Forcing the count to 2 makes restartGame treat this as the second game over.
		GameVars.gameOverCount = 2;
		Do("GameVars restartGame");
		Assert.True(Screen("rateUsScreen").activeSelf);
		Do("GameVars gotoAppSite");
		Do("GameVars restartGame");
		Assert.False(Screen("rateUsScreen").activeSelf);
		// The rated flag's key includes the version, so under 1.1 the earlier rating no longer
		// holds and the prompt returns; finally puts 1.0 back for later tests.
		Application.version = "1.1";
		try {
			Do("GameVars restartGame");
			Assert.True(Screen("rateUsScreen").activeSelf);
		} finally { Application.version = "1.0"; }
	}

	[Fact]
	public void EscapeShowsTheExitScreenEvenWhilePaused(){
		Do("key Escape");
		Assert.True(Screen("exitGameScreen").activeSelf);
		Do("Manager hideExitScreen");
		Assert.False(Screen("exitGameScreen").activeSelf);
		Do("GameVars startNow");
		Do("GameVars showPauseMenu");
		// Uses a real key press instead of the key command and waits 0.1 s for it to be handled
		// while the pause menu holds timeScale at zero.
		Host.PressKey(KeyCode.Escape);
		Wait(0.1f);
		Assert.True(Screen("exitGameScreen").activeSelf);
	}

	[Fact]
	public void SceneryScrollsWithTheGroundAndStopsWithIt(){
		var street = UnityEngine.Object.FindObjectOfType<sideScrollGameObj>().transform;
		var lamp = UnityEngine.Object.FindObjectOfType<moveDependsOnBg>().transform;
		Do("GameVars startNow");
		Wait(0.5f);
		float sx = street.position.x, lx = lamp.position.x;
		Wait(1);
		// Both the street and the lamp must move more than one unit left within one second.
		Assert.True(street.position.x < sx - 1 && lamp.position.x < lx - 1);
		Do("Duterte CHARGE_SUPER_SAYAN");
		// Charging sets stopGroundSpeed, which must freeze both the street and the scenery that
		// moves with it.
		Assert.True(G.stopGroundSpeed);
		sx = street.position.x; lx = lamp.position.x;
		Wait(1);
		Assert.Equal(sx, street.position.x);
		Assert.Equal(lx, lamp.position.x);
	}

	[Fact]
	public void StreetLoopsBackAndTheLamppostLeavesPastTheLeftEdge(){
		var street = UnityEngine.Object.FindObjectOfType<sideScrollGameObj>().transform;
		var lamp = UnityEngine.Object.FindObjectOfType<moveDependsOnBg>().gameObject;
		UnityEngine.Random.InitState(1);
		Do("GameVars startNow");
		// NaN marks that no jump has been seen yet; the loop samples every 0.1 s for up to ten
		// seconds and records the first x greater than the previous sample, which is the street
		// wrapping back.
		float prev = street.position.x, jumpedTo = float.NaN;
		for (int i = 0; i < 100 && float.IsNaN(jumpedTo); i++) {
			Wait(0.1f);
			if (street.position.x > prev) jumpedTo = street.position.x;
			prev = street.position.x;
		}
		// The wrap must land between 19.5 and 20, and by then the lamp must be past -10 on the
		// left and deactivated.
		Assert.InRange(jumpedTo, 19.5f, 20f);
		Assert.False(lamp.activeSelf);
		Assert.True(lamp.transform.position.x <= -10);
	}
}
