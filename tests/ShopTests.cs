/*
 * Checks buying in the shop against the badge balance, what survives a relaunch, the new-item mark
 * and the badge purchase flow. The balance is read from Manager.TATAY_BADGE and from the secured
 * save, and unlocks are read from the shop's guns list and from PlayerPrefs. A badge purchase pays
 * only after payNextPurchaseForTest, and only once the network is set online.
 */
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest {
	static ShopManager Shop => ShopManager.instance;

	[Fact]
	public void ShopSellsOnlyForEnoughBadgesAndTheNextLaunchKeepsWhatWasBought(){
		Do("GameVars showShopScreen");
		Assert.True(Screen("shopScreen").activeSelf);
		// With no badges, buying shows a warning that is gone within 1.6 s and unlocks nothing.
		Do("ShopManager buyGun 4");
		Assert.True(Shop.warning.activeSelf);
		Assert.False(Shop.guns[4].isUnlocked);
		Wait(1.6f);
		Assert.False(Shop.warning.activeSelf);
		Manager.instance.addBadge(1200);
		// Buying gun 4 twice charges only once: 1200 minus 120 leaves 1080, so its price is 120
		// and an owned gun is not charged again.
		Do("ShopManager buyGun 4");
		Do("ShopManager buyGun 4");
		Assert.Equal(1080, Manager.instance.TATAY_BADGE);
		Assert.Equal("1080", Shop.badgeText.text);
		// Gun 28 costs 1000 (1080 down to 80) and also unlocks the third powered form, which is
		// saved under its own key.
		Do("ShopManager buyGun 28");
		Assert.Equal(80, Manager.instance.TATAY_BADGE);
		Assert.False(Shop.warning.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("save1sayan_3_is_unlock"));
		// After the relaunch the balance and both unlocks come back from the save, while gun 5
		// stays locked.
		Relaunch();
		Assert.Equal(80, Manager.instance.TATAY_BADGE);
		Assert.True(Shop.guns[4].isUnlocked);
		Assert.True(Shop.guns[28].isUnlocked);
		Assert.False(Shop.guns[5].isUnlocked);
		Assert.True(GameVars.instance.SUPER_SAYANG3_IS_UNLOCK);
	}

	[Fact]
	public void TheExactPriceBuysAndTheNewMarkShowsOnlyWhenAGunIsAffordable(){
		// 49 badges is one short of gun 11's price, so neither the mark nor the buy happens; at 50
		// both do, and the purchase spends the secured balance down to 0.
		Manager.instance.addBadge(49);
		Do("ShopManager checkNotify");
		Assert.False(Shop.notifyNEW.activeSelf);
		Do("ShopManager buyGun 11");
		Assert.False(Shop.guns[11].isUnlocked);
		Assert.Equal(49, Manager.instance.TATAY_BADGE);
		Manager.instance.addBadge(1);
		Do("ShopManager checkNotify");
		Assert.True(Shop.notifyNEW.activeSelf);
		// Opening the shop clears the new mark.
		Do("GameVars showShopScreen");
		Assert.False(Shop.notifyNEW.activeSelf);
		Do("ShopManager buyGun 11");
		Assert.True(Shop.guns[11].isUnlocked);
		Assert.Equal(0, SecurePrefs.GetInt("save1tataybadge"));
	}

	[Fact]
	public void BadgePurchaseNeedsInternetAndPaymentThenAddsBadgesAndRemovesAds(){
		var iap = Object.FindObjectOfType<Sdkbox.IAP>();
		// Offline, a purchase shows the no-internet screen instead of loading.
		Do("InAppPurchase Purchase buy_badge_750");
		Assert.True(Screen("noInternetScreen").activeSelf);
		Assert.False(Screen("purchaseLoadingScreen").activeSelf);
		Do("online on");
		Do("InAppPurchase Purchase buy_badge_750");
		Assert.True(Screen("purchaseLoadingScreen").activeSelf);
		// Unpaid, the loading screen closes within 0.1 s, and calling the success handler directly
		// is refused.
		Wait(0.1f);
		Assert.False(Screen("purchaseLoadingScreen").activeSelf);
		Assert.StartsWith("refused", Do("InAppPurchase succesOnBuyBadge750"));
		Assert.Equal(0, Manager.instance.TATAY_BADGE);
		// A paid purchase keeps loading past one second and completes by 1.3 s, adding 750 badges,
		// turning ads off and showing the new mark.
		Sdkbox.IAP.payNextPurchaseForTest(iap);
		Do("InAppPurchase Purchase buy_badge_750");
		Wait(1.0f);
		Assert.Equal(0, Manager.instance.TATAY_BADGE);
		Assert.True(Screen("purchaseLoadingScreen").activeSelf);
		Wait(0.3f);
		Assert.False(Screen("purchaseLoadingScreen").activeSelf);
		Assert.Equal(750, Manager.instance.TATAY_BADGE);
		Assert.Equal(750, SecurePrefs.GetInt("save1tataybadge"));
		Assert.Equal("750", Shop.badgeText.text);
		Assert.True(Shop.notifyNEW.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SAVE_DATA_NO_ADS"));
		Assert.False(Manager.instance.GAME_HAS_ADS);
	}

	[Fact]
	public void AnUnknownProductPaysNothingAndABuyerSeesNoAdsAfterTheNextLaunch(){
		// An unknown product closes the loading screen and adds nothing.
		BuyBadges("buy_badge_1");
		Assert.False(Screen("purchaseLoadingScreen").activeSelf);
		Assert.Equal(0, Manager.instance.TATAY_BADGE);
		BuyBadges("buy_badge_3000");
		Assert.Equal(3000, Manager.instance.TATAY_BADGE);
		// The no-ads flag survives the relaunch, so one game over within 40 s shows no
		// interstitial.
		Relaunch();
		Assert.False(Manager.instance.GAME_HAS_ADS);
		Do("GameVars startNow");
		Do("Manager skipHelpCallScreen");
		for (int i = 0; i < 40 && !GameVars.instance.isGameOver; i++) Wait(1);
		Assert.Equal(1, GameVars.gameOverCount);
		Assert.Equal(0, GameVars.instance.adMob.interShownCount);
	}
}
