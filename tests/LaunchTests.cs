/*
 * Checks that the loading screen is still up at three seconds and gone half a second later, with
 * menu shells spawned.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : SceneTest {
	[Fact]
	public void LoadingScreenGoesAfterThreeSecondsAndTheMenuDropsShells(){
		Wait(3.0f);
		Assert.True(GameVars.instance.loadingScreen.activeSelf);
		Wait(0.5f);
		Assert.False(GameVars.instance.loadingScreen.activeSelf);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("menuBullet"));
	}
}
