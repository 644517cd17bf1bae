using System.Linq;
using UnityEngine;
using Xunit;

public class HelpCallTests : PoweredRunTest {
	void RunGoesOn(bool waves){
		Assert.False(G.HELP_CALL_IS_ATTACKING);
		Assert.Equal(0.1f, G.groundSpeed);
		Assert.Equal("walkUzi", G.duterte.mySpriteAnimation.currentState);
		var old = Live(waves);
		FireUntil(() => Live(waves).Except(old).Any(), 1, 30);
		Assert.NotEmpty(Live(waves).Except(old));
		Assert.False(G.duterte.isDead);
	}

	[Fact] // Bato's shots kill enemies; then the flags are off, the hero walks, the ground moves and new enemies come
	public void BatoKillsEnemiesAndTheRunGoesOn(){
		Tutorial();
		int k = G.kills;
		Do("ronaldBato callBato");
		Assert.False(M.buttonBatoDelarosa.activeSelf);
		Assert.True(G.HELP_CALL_IS_ATTACKING && ronaldBato.instance.bato.activeSelf);
		Wait(4.3f);
		Assert.True(G.kills > k);
		Wait(0.5f);
		Assert.False(ronaldBato.instance.bato.activeSelf);
		RunGoesOn(false);
	}

	[Fact] // Miriam's fireballs burn enemies to death; then the run goes on
	public void MiriamBurnsEnemiesAndTheRunGoesOn(){
		Tutorial();
		int k = G.kills;
		Do("miriamJutsu callMiriam");
		Assert.False(M.buttonMiriamJutsu.activeSelf);
		Assert.True(G.HELP_CALL_IS_ATTACKING);
		Wait(3.4f);
		Assert.True(G.kills > k);
		Wait(0.5f);
		Assert.False(M.MIRIAM_IS_ON);
		RunGoesOn(false);
	}

	[Fact] // Cayatano's laser sweep kills enemies; then the laser is off and the run goes on
	public void CayatanoLaserKillsEnemiesAndTheRunGoesOn(){
		CayatanoRun();
		int k = G.kills;
		Do("CayatanoLaser callCayatano");
		Assert.False(M.buttonCayatano.activeSelf);
		Assert.True(G.HELP_CALL_IS_ATTACKING && CayatanoLaser.instance.laser.activeSelf);
		Wait(3.4f);
		Assert.True(G.kills > k);
		Wait(0.5f);
		Assert.False(CayatanoLaser.instance.laser.activeSelf);
		RunGoesOn(true);
	}
}
