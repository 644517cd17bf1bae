using System.Linq;
using UnityEngine;
using Xunit;

public class DragonBallTests : PoweredRunTest {
	[Fact] // guns 27 and 28 bought: seven balls give the powered form, its wave drains the meter, charging gives the stronger form, an empty meter the handgun
	public void SevenBallsPowerUpAndAnEmptyMeterGivesTheHandgunBack(){
		UnityEngine.Random.InitState(1);
		BuyBadges("buy_badge_3000");
		Do("ShopManager buyGun 27");
		Do("ShopManager buyGun 28");
		StartRun();
		Do("Manager skipHelpCallScreen");
		FireUntil(() => G.IS_SUPER_SAYAN, 0.7f, 40);
		var meter = G.duterte.sayanMeter;
		Assert.True(G.IS_SUPER_SAYAN && M.dragonBallStats.uiMeter.activeSelf && G.duterte.buttonChargeToSayan3.activeSelf);
		Assert.Equal(0, G.dragonballCount);
		Assert.Equal(1f, meter.fillAmount);
		Do("Duterte fireGunDown");
		Wait(2);
		Assert.InRange(meter.fillAmount, 0.3f, 0.9f);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(7.5f);
		Assert.True(G.IS_SUPER_SAYAN_3);
		FireUntil(() => !G.IS_SUPER_SAYAN, 1, 20);
		Wait(0.2f);
		Assert.True(meter.fillAmount <= 0);
		Assert.True(G.isUsingMainHandgun);
		Assert.Equal("∞", M.ammoCountTxt.text);
		Assert.False(M.dragonBallStats.uiMeter.activeSelf);
	}

	[Fact] // fresh save, nothing bought: the showcase form's burst costs 76 and, without the unlock, one slice ends it with energy left
	public void FreshSaveShowcaseFormEndsAfterOneSliceWithoutTheUnlock(){
		ChargeFreshRun();
		Assert.True(G.IS_SUPER_SAYAN_3 && !G.SUPER_SAYANG3_IS_UNLOCK);
		// taps during the burst start no second one: it still runs at 1.5 s and costs 76
		for (int i = 0; i < 3; i++) { Do("Duterte fireGunDown"); Wait(0.3f); }
		Wait(0.6f);
		Assert.True(G.duterte.isHavingRapidWave);
		Wait(1.5f);
		Assert.Equal(324, G.magazine);
		Do("Duterte fireGunDown");
		Wait(0.5f);
		Assert.False(G.IS_SUPER_SAYAN);
		Assert.True(G.isUsingMainHandgun);
		Assert.Equal(264f / 400f, G.duterte.sayanMeter.fillAmount, 3);
	}

	[Fact] // a burning motorcycle killed by the wave, and an addict and a killer killed by the slice, each leave the counts once
	public void WaveAndSliceKillsKeepTheEnemyCountsTrue(){
		ChargeFreshRun();
		var motor = Spawn("enemyMotor", 4);
		ObjectPool.instance.GetObjectForType("fireWave", true, motor.transform.position, 1);
		Wait(0.3f);
		Assert.True(motor.GetComponent<Enemy>().fireSelf.activeSelf);
		Do("Duterte fireGunDown");
		Wait(3);
		Assert.True(motor.GetComponent<Enemy>().isDead);
		Assert.Equal(Live(false).Length, G.enemyCount);
		G.killerIsAlive = true; // as the killer spawner sets it
		var sliced = new[] { Spawn("enemyAdict", 3), Spawn("enemyKiller", 3) };
		Do("Duterte fireGunDown");
		Wait(0.5f);
		Assert.DoesNotContain(sliced, e => e.activeSelf);
		Assert.Equal(Live(false).Length, G.enemyCount);
		Assert.Equal(Live(false).Count(e => e.name == "enemyAdict"), G.adictOnGame);
		Assert.Equal(Live(false).Any(e => e.name == "enemyKiller"), G.killerIsAlive);
	}

	// an enemy from the pool, moved from the spawn edge to x metres ahead of the hero
	static GameObject Spawn(string name, float x){
		var e = ObjectPool.instance.GetObjectForType(name, true, Vector2.zero, 1, true);
		lorravelTools.setGameObjectX(e, G.duterte.transform.position.x + x);
		return e;
	}

	[Fact] // gun 27 without 28 on a later launch: no charge button, a wave drains 1 a step, and the wave that empties the meter gives the handgun
	public void WithoutTheStrongerFormWavesDrainSlowlyAndTheLastGivesTheHandgun(){
		Wait(1);
		Relaunch();
		UnityEngine.Random.InitState(1);
		BuyBadges("buy_badge_750");
		Do("ShopManager buyGun 27");
		StartRun();
		Do("Manager skipHelpCallScreen");
		FireUntil(() => G.IS_SUPER_SAYAN, 0.7f, 40);
		Assert.False(G.duterte.buttonChargeToSayan3.activeSelf);
		Do("Duterte fireGunDown");
		Wait(2);
		Assert.InRange(G.duterte.sayanMeter.fillAmount, 0.78f, 0.82f);
		FireUntil(() => !G.IS_SUPER_SAYAN, 1.8f, 10);
		Wait(1.7f);
		Assert.True(G.isUsingMainHandgun && G.duterte.sayanMeter.fillAmount <= 0);
		Assert.False(G.duterte.isDead);
	}

	[Fact] // gun 28 bought without gun 27: the early balls a fresh buy brings stay away, since gun 27 gates them
	public void NoBallsWithoutGun27EvenRightAfterBuyingTheStrongerForm(){
		UnityEngine.Random.InitState(1);
		BuyBadges("buy_badge_3000");
		Do("ShopManager buyGun 28");
		StartRun();
		Do("Manager skipHelpCallScreen");
		for (int i = 0; i < 12; i++) {
			Wait(1);
			Assert.Empty(GameObject.FindGameObjectsWithTag("dragonbull"));
		}
		Assert.Equal(0, G.dragonballCount);
	}
}
