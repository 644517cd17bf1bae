/*
 * Opens the pre-run help-call screen with a chosen badge count and buys helpers through its
 * messages. Each test checks the badge count and the saved used flags, whether the screen is still
 * open and whether the run has started. Prices follow from the badge differences: Miriam 7, Bato
 * 12, and 300 to unlock Cayatano.
 */
using UnityEngine;
using Xunit;

// The help-call screen before a run: helpers bought with badges, at most two.
public class HelpCallScreenTests : SceneTest {
	static bool Open => Manager.instance.helpCallScreenGmObj.activeSelf;
	static bool Running => GameVars.instance.controlsGameObject.activeSelf;
	static bool Warned => ShopManager.instance.warning.activeInHierarchy;
	static int Badges => Manager.instance.TATAY_BADGE;
	static int Saved(string key) => SecurePrefs.GetInt(key);
	/// <summary>
	/// Waits 3.5 s, sets the badge count, saves it with saved_tatayBadge so the stored value
	/// matches, then starts a run and waits 0.1 s for the screen to open.
	/// </summary>
	static void OpenWith(int badges){ Wait(3.5f); Manager.instance.TATAY_BADGE = badges; GameVars.instance.saved_tatayBadge(); Do("GameVars startNow"); Wait(0.1f); }

	[Fact] // job 3
	public void BuyingTwoHelpersPaysSavesAndStartsTheRun(){
		OpenWith(30);
		Assert.True(Open);
		Do("helpCallScreen BUY_MIRIAM_JUTSU");
		// 30 − 7 = 23, so Miriam costs 7.
		Assert.Equal(23, Badges);
		Assert.Equal(23, Saved("save1tataybadge"));
		Assert.Equal(1, Saved("miriamUsedsave1"));
		Assert.True(Open && !Running);
		Do("helpCallScreen BUY_BATO_DELAROSA");
		// 23 − 12 = 11, so Bato costs 12; the second helper closes the screen and starts the run.
		Assert.Equal(11, Saved("save1tataybadge"));
		Assert.Equal(1, Saved("batoUsedsave1"));
		Assert.False(Open);
		Assert.True(Running && Manager.instance.uiBato.activeSelf && Manager.instance.uiMiriam.activeSelf);
	}

	[Fact] // too few badges: the warning shows and nothing is taken or saved
	public void TooFewBadgesWarnAndChangeNothing(){
		OpenWith(6);
		Assert.True(Manager.instance.cayatanoLockScreen.activeSelf);
		foreach (string buy in new[] { "helpCallScreen BUY_MIRIAM_JUTSU", "helpCallScreen BUY_BATO_DELAROSA", "Manager UNLOCK_CAYATANO" }) {
			Do(buy);
			Assert.True(Warned);
			// The 1.6 s wait lets the warning hide before the next purchase is tried.
			Wait(1.6f);
			Assert.False(Warned);
		}
		Assert.Equal(6, Badges);
		Assert.Equal(6, Saved("save1tataybadge"));
		Assert.Equal(0, Saved("miriamUsedsave1") + Saved("batoUsedsave1") + Saved("cayatanoUsedsave1") + PlayerPrefs.GetInt("save1cayatanoUnlocked"));
		Assert.True(Open && !Running && Manager.instance.cayatanoLockScreen.activeSelf);
	}

	[Fact] // the screen closes itself when nothing more can be bought, and owned helpers stay owned
	public void ScreenClosesWhenNothingMoreCanBeBought(){
		OpenWith(10);
		Do("helpCallScreen BUY_MIRIAM_JUTSU");
		// 10 − 7 leaves 3 badges, too few for Bato's 12, so the screen closes after a single
		// purchase.
		Assert.False(Open);
		Assert.True(Running && Manager.instance.uiMiriam.activeSelf && !Manager.instance.uiBato.activeSelf);
		Relaunch();
		Wait(3.5f);
		// On the relaunched save 3 + 20 = 23 badges, enough for Bato.
		Manager.instance.addBadge(20);
		Do("GameVars startNow");
		Wait(0.1f);
		var screen = helpCallScreen.instance;
		Assert.True(Open && screen.harangSlot2.activeSelf && !screen.price2.gameObject.activeSelf && screen.price1.gameObject.activeSelf);
		Do("helpCallScreen BUY_BATO_DELAROSA");
		Relaunch();
		Wait(3.5f);
		Do("GameVars startNow");
		Assert.False(Open);
		Assert.True(Running);
		// After both helpers are owned, the next start skips the screen, and 23 − 12 leaves 11
		// badges.
		Assert.Equal(11, Badges);
	}

	[Fact] // Manager.UNLOCK_CAYATANO: 300 badges unlock Cayatano and buy him
	public void UnlockingCayatanoCosts300AndBuysHim(){
		OpenWith(320);
		Do("Manager UNLOCK_CAYATANO");
		// 320 − 300 = 20; the unlock also buys Cayatano, so only one more helper fits.
		Assert.Equal(20, Badges);
		Assert.Equal(20, Saved("save1tataybadge"));
		Assert.Equal(1, PlayerPrefs.GetInt("save1cayatanoUnlocked"));
		Assert.Equal(1, Saved("cayatanoUsedsave1"));
		Assert.False(Manager.instance.cayatanoLockScreen.activeSelf);
		Assert.True(Open);
		Do("helpCallScreen BUY_MIRIAM_JUTSU");
		Assert.False(Open);
		Assert.True(Running && Manager.instance.uiCayatano.activeSelf && Manager.instance.uiMiriam.activeSelf);
	}
}
