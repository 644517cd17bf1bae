using System.Linq;
using UnityEngine;
using Xunit;

public class BigBossTests : PoweredRunTest {
	[Fact] // tutorial not done: the boss and its bar come at 40 s; Miriam's fire burns it down; level 2, the ground moves, stars drop
	public void BossComesAtFortySecondsAndDropsStarsWhenKilled(){
		Tutorial();
		var bar = M.bigBossSettings;
		FireUntil(() => Time.time - t0 >= 39.8f, 0.2f, 300);
		Assert.False(bar.bigBossStats.activeSelf || G.BIG_BOSS_IS_ON);
		Wait(0.4f);
		Assert.True(bar.bigBossStats.activeSelf && G.BIG_BOSS_IS_ON);
		Assert.Equal("LEVEL 1", bar.bigbossLevelTxt.text);
		Assert.Equal(1f, bar.healthBarFill.fillAmount);
		Do("miriamJutsu callMiriam");
		Wait(5);
		Assert.InRange(bar.healthBarFill.fillAmount, 0.01f, 0.9f);
		Assert.False(G.HELP_CALL_IS_ATTACKING);
		Assert.Equal(0.00055f, G.groundSpeed);
		FireUntil(() => !G.BIG_BOSS_IS_ON, 1, 20);
		Assert.False(bar.bigBossStats.activeSelf);
		Assert.Equal(2, G.BIG_BOSS_LEVEL);
		Assert.Equal(0.1f, G.groundSpeed);
		Wait(3);
		Assert.True(GameObject.FindGameObjectsWithTag("star").Count(s => s.name == "bossStar") >= 3);
	}

	[Fact] // the laser takes 25 from the boss each pass and kills a level-1 boss; the ground resumes only once the help call is over too
	public void LaserHurtsTheBossEachPassAndTheGroundResumesAfterBoth(){
		CayatanoRun();
		FireUntil(() => G.BIG_BOSS_IS_ON, 0.5f, 80);
		Do("CayatanoLaser callCayatano");
		Wait(2);
		float lost = (1 - M.bigBossSettings.healthBarFill.fillAmount) * 125;
		Assert.True(lost >= 50);
		Assert.Equal(0, Mathf.RoundToInt(lost) % 25);
		FireUntil(() => !G.BIG_BOSS_IS_ON, 0.2f, 20);
		Assert.Equal(2, G.BIG_BOSS_LEVEL);
		Assert.True(G.HELP_CALL_IS_ATTACKING);
		Assert.Equal(0.00055f, G.groundSpeed);
		Wait(1.5f);
		Assert.False(G.HELP_CALL_IS_ATTACKING);
		Assert.Equal(0.1f, G.groundSpeed);
	}
}
