using System;
using System.Linq;
using UnityEngine;

public abstract class PoweredRunTest : SceneTest {
	protected float t0;

	protected void StartRun(){
		Do("GameVars startNow");
		t0 = Time.time;
	}

	protected static void FireUntil(Func<bool> done, float every, int tries){
		for (int i = 0; i < tries && !done(); i++) {
			Do("Duterte fireGunDown");
			Wait(0.1f);
			Do("Duterte fireGunUp");
			Wait(every - 0.1f);
		}
	}

	// live enemies other than the boss; waves: only the kinds that come in waves
	protected static GameObject[] Live(bool waves) => GameObject.FindGameObjectsWithTag("enemy").Where(e => !e.GetComponent<Enemy>().isDead && e.name != "bigBoss"
		&& (!waves || e.name == "enemyThief" || e.name == "enemyAdict")).ToArray();

	// fresh save: start in the powered form and charge it to the stronger one
	protected void ChargeFreshRun(){
		UnityEngine.Random.InitState(1);
		Wait(1);
		StartRun();
		Wait(0.5f);
		Do("Duterte CHARGE_SUPER_SAYAN");
		Wait(7.5f);
	}

	protected void Tutorial(){
		ChargeFreshRun();
		Do("Duterte fireGunDown");
		Wait(3);
		Do("Duterte fireGunDown");
		Wait(1);
		FireUntil(() => M.buttonMiriamJutsu.activeSelf, 1, 30);
	}

	protected void CayatanoRun(){
		Wait(1);
		Relaunch();
		UnityEngine.Random.InitState(1);
		BuyBadges("buy_badge_750");
		StartRun();
		Wait(0.1f);
		Do("Manager UNLOCK_CAYATANO");
		Do("Manager skipHelpCallScreen");
		FireUntil(() => M.buttonCayatano.activeSelf, 1, 30);
	}
}
