/*
 * Plays whole runs of the game scene by sending named messages through Do and letting game time
 * pass, then checks kills, ammo, the powered form, death and the game-over screens. RunTest holds
 * the shared steps in the order a run needs: Returning writes a finished-tutorial save and
 * relaunches, Go seeds Random and starts the run, Fight and Die play it, and Restart begins the
 * next run after a game over. Each step waits game time, so its waits decide what state the
 * asserts find.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public abstract class RunTest : SceneTest {
	protected static Duterte Hero => GameVars.instance.duterte;
	protected static string Ammo => Manager.instance.ammoCountTxt.text;

	/// <summary>
	/// Both prefs are written before Relaunch so the relaunched scene starts from a save that has
	/// already tried the game and finished the tutorial.
	/// </summary>
	protected static void Returning(){
		PlayerPrefs.SetString("isFirstTrysave1", "no");
		PlayerPrefs.SetInt("tutotialFinishsave1", 1);
		Relaunch();
	}

	/// <summary>
	/// The seed is set before the run starts, so a given seed gives the same spawns; the help-call
	/// screen is skipped only when it actually opened.
	/// </summary>
	protected static void Go(int seed){
		UnityEngine.Random.InitState(seed);
		Wait(1);
		Do("GameVars startNow");
		if (Manager.instance.helpCallScreenGmObj.activeSelf) Do("Manager skipHelpCallScreen");
	}

	/// <summary>
	/// At most 300 rounds of 0.35 s, about 105 s of game time, ending early on the condition or the
	/// hero's death; fire is held while a live enemy is nearer than x 7.5 and released otherwise.
	/// </summary>
	protected static void Fight(Func<bool> until){
		for (int i = 0; i < 300 && !until() && !Hero.isDead; i++) {
			bool near = GameObject.FindGameObjectsWithTag("enemy").Any(e => !e.GetComponent<Enemy>().isDead && e.transform.position.x < 7.5f);
			Do(near ? "Duterte fireGunDown" : "Duterte fireGunUp");
			Wait(0.35f);
		}
	}

	/// <summary>
	/// Releases fire and walks forward into the enemies, then waits up to 120 × 0.5 s = 60 s for
	/// the game over.
	/// </summary>
	protected static void Die(){
		Do("Duterte fireGunUp");
		Do("Duterte moveForward");
		for (int i = 0; i < 120 && !G.isGameOver; i++) Wait(0.5f);
	}

	/// <summary>
	/// Waits 4 s after the game over before restarting, then starts the new run with its own seed.
	/// </summary>
	protected static void Restart(int seed){
		Wait(4);
		Do("GameVars restartGame");
		Go(seed);
	}
}

public class CombatTests : RunTest {
	[Fact] // job 5
	public void HandgunShotsKillAnEnemyAndTheCounterShowsIt(){
		Returning();
		Go(1);
		Fight(() => G.kills > 0);
		Assert.Equal(0, G.weaponKind);
		Assert.Equal(1, G.kills);
		Wait(0.1f);
		Assert.Equal("1", Manager.instance.killsCountTxt.text);
		Assert.Contains(GameObject.FindGameObjectsWithTag("enemy"), e => e.GetComponent<Enemy>().isDead);
	}

	[Fact] // job 5: the first run's powered form must be charged before anything fires
	public void OnAFreshSaveFiringOnlyWarnsUntilThePoweredFormHasBeenShown(){
		// No Returning here, so the run starts on a fresh save.
		Go(1);
		Wait(0.5f);
		Do("Duterte fireGunDown");
		Wait(0.5f);
		Assert.True(G.IS_SUPER_SAYAN);
		Assert.True(Hero.warnPressYellowButtonFirst.activeSelf);
		Assert.True(Hero.sayan3chargeTutorial.activeSelf);
		Assert.False(Hero.isHavingKameHameWave);
		Assert.Equal("gokuWalk", Hero.mySpriteAnimation.currentState);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(8);
		Assert.True(G.IS_SUPER_SAYAN_3);
		Assert.Equal(1, PlayerPrefs.GetInt("save1naShowcaseNaAngSayan3"));
		Do("Duterte fireGunDown");
		Wait(0.5f);
		Assert.True(Hero.isHavingRapidWave);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("rapidWave"));
	}

	[Fact] // job 6; the emptied bomb gun also brings the next bonus gun 9 s later (Manager.Update)
	public void BonusGunRunsDownAndEmptyGivesTheHandgunBack(){
		Returning();
		Go(1);
		Fight(() => G.weaponKind != 0);
		ShopManager.Gun gun = ShopManager.instance.guns[G.weaponKind];
		Assert.False(Manager.instance.bonusWeapon.activeSelf);
		Assert.True(gun.isBomb);
		Assert.Equal(gun.magazine.ToString(), Ammo);
		int full = G.magazine;
		// Each cycle holds fire for 0.6 s and then releases it, for up to 60 cycles, until the
		// bonus gun runs empty and the handgun (kind 0) is back.
		for (int i = 0; i < 60 && G.weaponKind != 0; i++) {
			Do("Duterte fireGunDown");
			Wait(0.6f);
			Do("Duterte fireGunUp");
			if (i == 0) Assert.True(G.magazine < full);
		}
		Assert.Equal(0, G.weaponKind);
		Assert.Equal("∞", Ammo);
		float t = Time.time;
		Fight(() => Manager.instance.bonusWeapon.activeSelf);
		Assert.False(Hero.isDead);
		// Fight checks only every 0.35 s, so the 9 s wait for the next bonus gun is accepted
		// anywhere from 8.3 s to 9.4 s.
		Assert.InRange(Time.time - t, 8.3f, 9.4f);
	}

	[Fact] // job 7
	public void EnemiesReachingTheHeroKillHimAndGameOverFollows(){
		Returning();
		Go(1);
		// The hero does nothing here, for up to 120 × 0.25 s = 30 s, so the enemies reach him.
		for (int i = 0; i < 120 && !Hero.isDead; i++) Wait(0.25f);
		Assert.True(Hero.isDead);
		Assert.Equal("duterteDead", Hero.mySpriteAnimation.currentState);
		Assert.Contains(GameObject.FindGameObjectsWithTag("enemy"), e => e.GetComponent<Enemy>().isAttacking);
		Assert.False(G.gameOverScreen.activeSelf);
		float x = Hero.transform.position.x;
		Do("Duterte fireGunDown");
		Do("Duterte moveForward");
		Wait(1.3f);
		Assert.Equal("duterteDead", Hero.mySpriteAnimation.currentState);
		// Input after death neither changes the dead animation nor moves the hero.
		Assert.Equal(x, Hero.transform.position.x);
		Assert.Equal(1, GameVars.gameOverCount);
		Assert.True(G.isGameOver);
		Assert.True(G.gameOverScreen.activeSelf);
		Assert.False(G.controlsGameObject.activeSelf);
		Assert.False(G.gameStatGameObject.activeSelf);
	}
}
