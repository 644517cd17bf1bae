/*
 * Plays runs from fresh or returning saves and checks meters, enemy waves, bonus weapons, walking,
 * the return to the menu and the first-play tutorial. Small helpers read the scene's state, seed
 * Random, and press fire over a span of time. Results are checked by counting tagged objects, by
 * which screens are active, by the hero's x, and by the text dump that the screen command returns.
 */
using UnityEngine;
using Xunit;

// Starting a run, walking, going back to the menu and the first-play tutorial.
public class RunTests : SceneTest {
	/// <summary>
	/// Uses activeInHierarchy rather than activeSelf, so a screen under a hidden parent counts as
	/// off.
	/// </summary>
	static bool On(string name) => Scene.screens.Exists(s => s.name == name && s.activeInHierarchy);
	static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
	static float X => GameVars.instance.duterte.transform.position.x;
	/// <summary>
	/// Marks the save as not a first try, then seeds Random and waits as Fresh does.
	/// </summary>
	static void Returning(int seed){ PlayerPrefs.SetString("isFirstTrysave1", "no"); Fresh(seed); }
	/// <summary>
	/// 3.5 s covers the loading screen, which LaunchTests shows is gone by then.
	/// </summary>
	static void Fresh(int seed){ Random.InitState(seed); Wait(3.5f); }
	/// <summary>
	/// Presses fire every half second, trimming the last wait to s minus t; Fight(4.7f), for
	/// example, waits nine times 0.5 s and then 0.2 s.
	/// </summary>
	static void Fight(float s){ for (float t = 0; t < s; t += 0.5f) { Do("Duterte fireGunDown"); Wait(System.Math.Min(0.5f, s - t)); } }

	[Fact] // job 2
	public void StartCountsMetersSendsWavesAndBringsTheFirstBonusWeaponAt15s(){
		Returning(3);
		// Two badges on a returning save make startNow show the help-call screen over the menu,
		// and meters stay at 0 until it is skipped.
		Manager.instance.addBadge(2);
		Do("GameVars startNow");
		Assert.True(On("helpCallScreen") && On("mainMenuScreen"));
		Wait(2);
		Assert.Equal(0, GameVars.instance.meters);
		Do("Manager skipHelpCallScreen");
		Assert.False(On("helpCallScreen") || On("mainMenuScreen"));
		Assert.True(On("controlsGameObject"));
		Fight(4.7f);
		// Do("screen") returns a text dump of the scene; after 4.7 s of fighting the meter text
		// must read 5.
		Assert.Contains("meterTxt: meters: 5", Do("screen"));
		Assert.NotEqual(0, Tagged("enemy"));
		// After 13.5 s of fighting past the skip there is still no bonus weapon, and at 14 s there
		// is exactly one, so it arrives in that half second.
		Fight(8.8f);
		Assert.Equal(0, Tagged("bonusWeapon"));
		Fight(0.5f);
		Assert.Equal(1, Tagged("bonusWeapon"));
	}

	[Fact] // fewer than two badges start at once; a fresh save starts powered and gets no bonus weapon then
	public void FreshSaveStartsAtOnceInThePoweredFormWithoutBonusWeapon(){
		Fresh(2);
		Do("GameVars startNow");
		Assert.False(On("helpCallScreen"));
		Assert.True(On("controlsGameObject"));
		Wait(0.5f);
		// A fresh save starts with the superSayan gun and still has it 14 s after charging, with
		// no bonus weapon.
		Assert.Contains("gun superSayan", Do("screen"));
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(14);
		Assert.Contains("gun superSayan", Do("screen"));
		Assert.Equal(0, Tagged("bonusWeapon"));
	}

	[Fact] // below 8 m one live enemy holds back the next wave
	public void EarlyWavesWaitForTheStreetToClear(){
		Returning(7);
		Do("GameVars startNow");
		int most = 0;
		// Samples the enemy count every 0.25 s for 7 s; the peak must stay at one or two, so a new
		// wave cannot arrive while an enemy lives.
		for (int i = 0; i < 28; i++) { Wait(0.25f); most = System.Math.Max(most, Tagged("enemy")); }
		Assert.InRange(most, 1, 2);
	}

	[Fact] // job 4
	public void HeroWalksForwardStopsAndBacksUpWithinTheStreet(){
		Returning(3);
		Do("GameVars startNow");
		Do("Duterte moveForward");
		Wait(0.5f);
		// Half a second of walking from the start at -1 must end between 0.5 and 1.
		Assert.InRange(X, 0.5f, 1f);
		Do("Duterte gotoStop");
		float x = X;
		Wait(0.5f);
		Assert.Equal(x, X);
		Do("Duterte moveForward");
		Wait(1.2f);
		Assert.Equal(4.5f, X);
		Do("Duterte gotoStop");
		Do("Duterte moveBackward");
		Wait(1.8f);
		// 1.8 s of walking backward from 4.5 must end at -1.55, within three decimals.
		Assert.Equal(-1.55f, X, 3);
	}

	[Fact] // the charge ignores walking; holding fire keeps the hero in place
	public void ChargingOrFiringHoldsTheHero(){
		Fresh(3);
		Do("GameVars startNow");
		Wait(0.5f);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Do("Duterte moveForward");
		Wait(1);
		// The hero stays at its start x of -1 while charging, despite moveForward.
		Assert.Equal(-1f, X, 3);
		// Relaunches and reseeds so the firing case starts from the same place.
		Relaunch();
		Fresh(3);
		Do("GameVars startNow");
		Do("Duterte fireGunDown");
		Do("Duterte moveForward");
		Wait(0.5f);
		Assert.Equal(-1f, X, 3);
		Do("Duterte fireGunUp");
		Wait(0.5f);
		// Releasing fire lets the moveForward given earlier take effect.
		Assert.True(X > 0);
	}

	[Fact] // job 9
	public void BackToTheMenuClearsTheField(){
		Returning(3);
		Do("GameVars startNow");
		Fight(8);
		while (!On("gameOverUIscreen")) Wait(1);
		// By game over, eight seconds of fighting have left enemies and a bonus weapon on the
		// field; restartGame must remove both and swap the game screens for the menu.
		Assert.True(Tagged("enemy") > 0 && Tagged("bonusWeapon") > 0);
		Do("GameVars restartGame");
		Assert.True(On("mainMenuScreen") && On("mainMenuGameObject"));
		Assert.False(On("gameOverScreen") || On("gameOverUIscreen") || On("controlsGameObject"));
		Assert.Equal(0, Tagged("enemy") + Tagged("bonusWeapon"));
	}

	[Fact] // stars go too, and the next run starts clean with its first bonus weapon within 12 s
	public void NextRunAfterAGameOverStartsClean(){
		Returning(3);
		Do("GameVars startNow");
		while (!On("gameOverUIscreen")) Wait(1);
		// Exactly one star is on the field at game over.
		Assert.Equal(1, Tagged("star"));
		Do("GameVars restartGame");
		Assert.Equal(0, Tagged("star") + Tagged("enemy"));
		Do("GameVars startNow");
		// startNow must reset meters and kills to zero and put the hero back at -1.
		Assert.Equal(0, GameVars.instance.meters + GameVars.instance.kills);
		Assert.Equal(-1f, X);
		Assert.DoesNotContain("dead", Do("screen"));
		Fight(11.1f);
		Assert.Equal(1, Tagged("bonusWeapon"));
	}

	[Fact] // job 13
	public void FirstPlayTutorialBringsHelpersAndIsSavedWhenTheArrowGoes(){
		Fresh(1);
		Do("GameVars startNow");
		Wait(0.5f);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(7);
		Do("Duterte fireGunDown");
		Wait(3);
		Do("Duterte fireGunDown");
		Wait(1);
		// After the charge and two shots the tutorial has brought exactly one bonusBato.
		Assert.Equal(1, Tagged("bonusBato"));
		GameObject arrow = tutorial1st.instance.tutorialArrow;
		// Taps fire once a second, up to 20 times, until the tutorial arrow shows.
		for (int i = 0; i < 20 && !arrow.activeSelf; i++) { Do("Duterte fireGunDown"); Wait(0.5f); Do("Duterte fireGunUp"); Wait(0.5f); }
		Assert.True(arrow.activeSelf);
		// The finished flag is still 0 while the arrow is up and becomes 1 once it goes.
		Assert.Equal(0, PlayerPrefs.GetInt("tutotialFinishsave1"));
		Fight(2.4f);
		Assert.Equal(1, PlayerPrefs.GetInt("tutotialFinishsave1"));
		Assert.False(arrow.activeSelf);
		Assert.Contains("buttons: buttonBatoDelarosa buttonMiriamJutsu", Do("screen"));
	}

	[Fact] // a later launch with the tutorial done hides the empty helper slots and brings the boss later than 40 s
	public void FinishedTutorialChangesLaterLaunches(){
		Fresh(1);
		Do("GameVars startNow");
		Assert.True(Manager.instance.wholeButtonBato.activeSelf);
		// Setting the finished flag before relaunching is what a later launch sees, and the empty
		// helper slot is then hidden.
		PlayerPrefs.SetInt("tutotialFinishsave1", 1);
		Relaunch();
		Fresh(1);
		Do("GameVars startNow");
		Assert.False(Manager.instance.wholeButtonBato.activeSelf);
		// After 37.5 s of fighting the controls still show and no boss is on.
		Fight(37.5f);
		Assert.True(On("controlsGameObject"));
		Assert.False(GameVars.instance.BIG_BOSS_IS_ON);
	}
}
