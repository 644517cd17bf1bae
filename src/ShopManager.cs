/*
 * Holds the gun list and the shop screen. Start lays saved purchases over the scene's isUnlocked
 * flags, and buyGun spends TATAY_BADGE, saves the unlock through SecurePrefs and records lastBuy.
 * checkIf3TimesNaLumitawAngLastBuy then counts game overs after that buy. Save keys are
 * saveFileName + "gunUnlocked" + index, so a gun's place in guns must stay fixed for earlier saves
 * to keep matching. checkIfHasNEWonShop, showWarning and showplusBadge drive the small UI signs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {

	public static ShopManager instance;
	/// <summary>
	/// Indexed by gun number: the saved unlock keys and buyGun's index 28 refer to positions in
	/// this array.
	/// </summary>
	public Gun[] guns;
	public GameObject shopScreen;
	public Text badgeText;
	public GameObject warning;
	public GameObject plusBadge;
	public GameObject notifyNEW;
	// -1 = nothing bought this session
	public int lastBuy = -1;
	// 1 once the last buy has had its 3 game overs
	public int nakalitawNaNg3BesesAngLastBuy = 0;
	/// <summary>
	/// Game overs counted since lastBuy was set; buyGun sets it back to 0 and counting stops once
	/// it reaches 3.
	/// </summary>
	int lastBuyLumitawCount = 0;

	public enum Accuracy { great, good, average, low }
	public enum WeaponCounter { littleBullet, rifleBullet, shotgunBullet, bazookaRocket, grenade, iceBomb, fireBomb }
	public enum WeaponUse { handgun, rifleLow, rifleHigh, oneShoot, bomb, sayan }

	[System.Serializable]
	public class Gun {
		public string name;
		public int price;
		public bool isUnlocked;
		public int magazine;
		public float damage;
		public float blowBackBulletStrength;
		public AudioClip weaponSounds;
		public GameObject bombPrefab;
		public GameObject wpnPntCap;
		public GameObject wpnPntGen;
		public GameObject weaponSprite;
		public GameObject wpnWalkSprite;
		public bool isMainHandgun;
		public bool isBomb;
		public bool isInfinitMagazing;
		public bool isAutomaticRifle;
		public bool isHandgun;
		public bool isShotgunShell;
		public bool isOneShoot;
		public bool isBazooka;
		public bool isSniper;
		public bool isIceGun;
		public bool needsFewEnemies;
		public bool needsHugeEnemies;
		public bool IS_SUPER_SAYAN;
		public Accuracy accuracy;
		public WeaponCounter uiWeaponCounter;
		public WeaponUse kindOfUseWeapon;
	}

	void Awake () {
		instance = this;
	}

	void Start () {
		// a bought gun stays owned; the scene's isUnlocked is the starting value
		for (int i = 0; i <= guns.Length - 1; i++) {
			// Only a saved 1 unlocks. A missing or edited key reads 0 through SecurePrefs and
			// leaves the scene value, so this loop never locks a gun.
			if (SecurePrefs.GetInt (GameVars.instance.saveFileName + "gunUnlocked" + i) == 1) {
				guns [i].isUnlocked = true;
			}
		}
	}

	public void showShopScreen(){
		shopScreen.SetActive (true);
		notifyNEW.SetActive (false);
		updateEllerexBadgeTextOnShop ();
	}

	public void closeShopScreen(){
		shopScreen.SetActive (false);
		warning.SetActive (false);
	}

	public void reset(){
		shopScreen.SetActive (false);
		warning.SetActive (false);
		plusBadge.SetActive (false);
	}

	public void buyGun(int index){
		// An owned gun is neither charged nor saved again, so a repeated tap cannot charge twice.
		if (guns [index].isUnlocked) {
			return;
		}
		// A price equal to the balance is enough: with 50 badges a gun costing 50 is bought and
		// leaves 0.
		if (Manager.instance.TATAY_BADGE < guns [index].price) {
			showWarning ();
			return;
		}
		Manager.instance.TATAY_BADGE -= guns [index].price;
		GameVars.instance.saved_tatayBadge ();
		guns [index].isUnlocked = true;
		SecurePrefs.SetInt (GameVars.instance.saveFileName + "gunUnlocked" + index, 1);
		lastBuy = index;
		nakalitawNaNg3BesesAngLastBuy = 0;
		lastBuyLumitawCount = 0;
		// Gun 28 also turns on the sayan 3 flags, and its flag is written with plain PlayerPrefs
		// rather than SecurePrefs.
		if (index == 28) {
			PlayerPrefs.SetInt (GameVars.instance.saveFileName + "sayan_3_is_unlock", 1);
			GameVars.instance.SUPER_SAYANG3_IS_UNLOCK = true;
			GameVars.instance.kakabiliLngNgSayan3 = true;
		}
		updateEllerexBadgeTextOnShop ();
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);
	}

	public void showWarning(){
		warning.SetActive (true);
		CancelInvoke ("hideWarning");
		Invoke ("hideWarning", 1.5f);
	}

	public void hideWarning(){
		warning.SetActive (false);
	}

	public void showplusBadge(){
		plusBadge.SetActive (true);
		CancelInvoke ("hidePlusBadge");
		Invoke ("hidePlusBadge", 1.5f);
	}

	void hidePlusBadge(){
		plusBadge.SetActive (false);
	}

	public void updateEllerexBadgeTextOnShop(){
		badgeText.text = "" + Manager.instance.TATAY_BADGE;
	}

	public void checkNotify(){
		checkIfHasNEWonShop ();
	}

	// NEW on the shop button when a gun not yet owned can now be bought
	public void checkIfHasNEWonShop(){
		for (int i = 0; i <= guns.Length - 1; i++) {
			// Locked guns priced 0 never raise NEW. Only one affordable locked gun is needed, and
			// the loop stops at the first.
			if (!guns [i].isUnlocked && guns [i].price > 0 && guns [i].price <= Manager.instance.TATAY_BADGE) {
				notifyNEW.SetActive (true);
				return;
			}
		}
		notifyNEW.SetActive (false);
	}

	// called at each game over: the last buy gets the early dragon balls for 3 runs only
	public void checkIf3TimesNaLumitawAngLastBuy(){
		if (lastBuy < 0 || nakalitawNaNg3BesesAngLastBuy == 1) {
			return;
		}
		lastBuyLumitawCount++;
		// After a buy, the third game over sets the flag and clears kakabiliLngNgSayan3. Later
		// calls return early until the next buy resets both counters.
		if (lastBuyLumitawCount >= 3) {
			nakalitawNaNg3BesesAngLastBuy = 1;
			GameVars.instance.kakabiliLngNgSayan3 = false;
		}
	}
}
