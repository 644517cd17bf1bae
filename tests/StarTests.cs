using UnityEngine;
using Xunit;

public class StarTests : PoweredRunTest {
	[Fact] // the hero walks into a star: one badge, shown and saved, still there on the next launch
	public void PickingUpAStarAddsASavedBadge(){
		Wait(1);
		Relaunch();
		UnityEngine.Random.InitState(1);
		StartRun();
		FireUntil(() => M.TATAY_BADGE > 0, 1, 30);
		Assert.Equal(1, M.TATAY_BADGE);
		Wait(0.1f);
		Assert.Equal("1", M.starText.text);
		Assert.Equal(1, SecurePrefs.GetInt("save1tataybadge"));
		Relaunch();
		Assert.Equal(1, M.TATAY_BADGE);
	}
}
