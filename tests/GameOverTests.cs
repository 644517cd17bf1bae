using System.Linq;
using UnityEngine;
using Xunit;

public class GameOverTests : RunTest {
	[Fact] // job 8 (no boss killed: the level factor is 1)
	public void GameOverShowsTheScoreAndSavesANewBest(){
		Returning();
		Go(1);
		Fight(() => G.kills >= 2);
		Die();
		int k = G.kills;
		Assert.Equal(k.ToString(), G.scoreText.text);
		Wait(3.4f);
		Assert.True(G.gameOverUIscreen.activeSelf);
		Assert.True(G.newBestText.gameObject.activeSelf);
		Assert.Equal("BEST IS " + k, G.bestText.text);
		Assert.Equal(k, PlayerPrefs.GetInt("highScoresave1"));
		Assert.Equal(k, PlayerPrefs.GetInt("ov_killssave1"));
		Assert.True(new[] { "nasaksak", "nasuntok", "nahaloblaks", "nasagasaan", "nabato" }.Sum(s => PlayerPrefs.GetInt("ov_" + s + "save1")) >= 1);
	}

	[Fact] // job 8: a lower run keeps the best; lifetime kills add up and load on the next launch
	public void ALowerRunKeepsTheBestAndLifetimeKillsAddUp(){
		Returning();
		Go(1);
		Fight(() => G.kills >= 2);
		Die();
		int k1 = G.kills;
		Restart(2);
		Fight(() => G.kills >= 1);
		Die();
		int k2 = G.kills;
		Assert.True(k2 < k1);
		Wait(3.4f);
		Assert.False(G.newBestText.gameObject.activeSelf);
		Assert.Equal("BEST IS " + k1, G.bestText.text);
		Assert.Equal(k1, PlayerPrefs.GetInt("highScoresave1"));
		Relaunch();
		Assert.Equal(k1, G.highscore);
		Do("GameVars showStatsScreen");
		Assert.Equal((k1 + k2).ToString(), G.txtStats[0].text);
		Assert.Equal(k1.ToString(), G.txtStats[6].text);
	}

	[Fact] // job 8: the flag starts moving once kills x boss level - 5 pass the best
	public void TheBestScoreFlagMovesOnceTheRunPassesTheBest(){
		Returning();
		Go(1);
		Fight(() => G.kills >= 1);
		Die();
		int best = G.kills;
		Restart(3);
		Transform flag = flagBestScore.instance.transform;
		Assert.Equal(12f, flag.position.x);
		Fight(() => flag.position.x < 12f);
		Assert.True(flag.position.x < 12f);
		Assert.True(G.kills - 5 > best);
	}

	[Fact] // job 21
	public void InterstitialOnOddGameOversAndAVideoFromTheFourth(){
		int[] inter = { 1, 1, 2, 2 }, video = { 0, 0, 0, 1 };
		Returning();
		Go(1);
		for (int n = 0; n < 4; n++) {
			if (n > 0) Restart(n + 1);
			Die();
			Assert.Equal(n + 1, GameVars.gameOverCount);
			Assert.Equal(inter[n], G.adMob.interShownCount);
			Assert.Equal(video[n], UnityAds.instance.shownCount);
		}
		Assert.Equal(0, VungleAds.instance.shownCount);
	}

	[Fact] // job 21: Vungle takes over after 15 game overs; removing ads stops them, also after a relaunch
	public void VungleAfterFifteenGameOversAndNoAdsOnceRemoved(){
		Returning();
		GameVars.gameOverCount = 15;
		Go(1);
		Die();
		Assert.Equal(1, VungleAds.instance.shownCount);
		Assert.Equal(0, UnityAds.instance.shownCount);
		BuyBadges("buy_badge_750");
		Restart(2);
		Die();
		Assert.Equal(0, G.adMob.interShownCount);
		Relaunch();
		Go(3);
		Die();
		Assert.Equal(1, GameVars.gameOverCount);
		Assert.Equal(0, G.adMob.interShownCount);
	}
}
