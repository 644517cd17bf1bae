/*
 * Central scene singleton for the HUD, the badge economy and promo screens. Awake publishes
 * instance and sets the SecurePrefs key list, which Start needs in order to read the saved badge
 * total; Start also loads the tutorial and no-ads flags. Each unpaused frame, Update refreshes the
 * ammo, kill and star text, and once the magazine is empty it schedules the next bonus weapon and
 * re-equips the handgun. The remaining methods spend or add badges, show and hide screens, and
 * open store pages, recording in PlayerPrefs which promos were followed.
 */
using UnityEngine;
using UnityEngine.UI;
public class Manager : MonoBehaviour {
	public static Manager instance = null;
	public bool IS_IOS;
	public bool isAndroid;
	public int taposNaAngTutorial;
	public string isFirstTry = "yes";
	public bool hasInternetConnection;
	public GameObject INAPP_SCREEN;
	public bool GAME_HAS_ADS = true;
	public Text ammoCountTxt;
	public Text killsCountTxt;
	public GameObject commercialBreak;
	public GameObject bonusWeapon;
	public GameObject bonusMiriam;
	public GameObject bonusBato;
	public GameObject bonusCayatano;
	public GameObject bigBoss;
	public Text versionText;
	public static bool isMute;
	public bool gameIsPaused;
	public Text starText;
	public bool hasGameplayStar;
	public int TATAY_BADGE;
	public UIWaeponCounter uiweaponCounter;
	public GameObject buttonMiriamJutsu;
	public GameObject buttonBatoDelarosa;
	public GameObject buttonCayatano;
	public GameObject wholeButtonCayatano;
	public GameObject wholeButtonMiriam;
	public GameObject wholeButtonBato;
	public BigBossSettings bigBossSettings;
	public bool MIRIAM_IS_ON;
	public bool BATO_IS_ON;
	public bool CAYATANO_IS_ON;
	public GameObject uiBato;
	public GameObject uiMiriam;
	public GameObject uiCayatano;
	public GameObject helpCallScreenGmObj;
	public GameObject exitGameScreen;


	public DragonBallStat dragonBallStats;
	public Text meterTxt;
	public GameObject cayatanoLockScreen;
	bool isAtFirst;
	/// <summary>
	/// These serializable groups let the inspector fill related UI references as one field each.
	/// </summary>
	[System.Serializable]
	public class BigBossSettings {
		public GameObject bigBossStats;
		public GameObject bigBossNameTxt;
		public Text bigbossLevelTxt;
		public GameObject bigbossUILine;
		public Image healthBarFill;
		public GameObject healthBar;
	}
	[System.Serializable]
	public class UIWaeponCounter{
		public GameObject littleBullet;
		public GameObject rifleBullet;
		public GameObject shotgunBullet;
		public GameObject bazookaRocket;
		public GameObject grenade;
		public GameObject iceBomb;
		public GameObject fireBomb;

	}
	[System.Serializable]
	public class DragonBallStat{
		public GameObject[] balls;
		public GameObject container ;
		public GameObject uiMeter;
	}
	void Awake(){

		instance = FindObjectOfType(typeof(Manager)) as Manager;
		// The five SecurePrefs keys are set in Awake so they exist before Start calls
		// SecurePrefs.GetInt.
		SecurePrefs.keys = new string[5];
		SecurePrefs.keys[0] = "KEY_0001";
		SecurePrefs.keys[1] = "KEY_0002";
		SecurePrefs.keys[2] = "KEY_0003";
		SecurePrefs.keys[3] = "KEY_0004";
		SecurePrefs.keys[4] = "KEY_0005";
	}
	public void updateDragonBallStat(){
		dragonBallStats.container.SetActive (true);
		// All balls are hidden first, then the first dragonballCount are shown; for example, a
		// count of 3 lights balls 0 to 2. dragonballCount must not exceed balls.Length, since the
		// second loop indexes the array directly.
		for(int a = 0; a <= dragonBallStats.balls.Length - 1; a++){
			dragonBallStats.balls[a].SetActive(false);
		}
		for(int a = 0; a <= GameVars.instance.dragonballCount - 1; a++){
			dragonBallStats.balls [a].SetActive (true);
		}
	}
	public void turnOnSuperSayan(){

		// Entering super mode hides the ball tracker and returns any bonus weapon on screen to its
		// pool. It cancels pending bonus-weapon spawns on GameVars, its character object and this
		// Manager, then fills the meter and pops it in from 0.05 scale.
		dragonBallStats.container.SetActive (false);
		GameObject b = GameObject.FindGameObjectWithTag ("bonusWeapon");
		if(b){
			b.GetComponent<BonusItem>().balikSaPool();
		}
		GameVars.instance.cancelGenAnotherBonusWepon ();
		GameVars.instance.duterte.cancelGenBonusWeapon ();
		CancelInvoke ("genAnotherBonusWeapon");
		dragonBallStats.uiMeter.SetActive (true);
		GameVars.instance.duterte.sayanMeter.fillAmount = 1;
		lorravelTools.setScaleXY(dragonBallStats.uiMeter, 0.05f, 0.05f);
		lorravelTools.tweenScale (dragonBallStats.uiMeter, 1.55f, 0.533f, 0.45f, 0.01f, "elastic", true);
	}
	// Use this for initialization
	void Start () {
		// The badge total is stored per save file, under saveFileName followed by tataybadge.
		TATAY_BADGE = SecurePrefs.GetInt(GameVars.instance.saveFileName +"tataybadge");
		print ("tataybadge " + TATAY_BADGE);
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			hasInternetConnection = true;
			Debug.Log ("Has Internet Connection...");
		}
		taposNaAngTutorial = PlayerPrefs.GetInt ("tutotialFinish" + GameVars.instance.saveFileName);		
		// A stored no-ads value of 1, written after any badge purchase, overrides the default
		// GAME_HAS_ADS of true.
		if(PlayerPrefs.GetInt ("SAVE_DATA_NO_ADS") == 1){
			GAME_HAS_ADS = false;
		}
		versionText.text = "v" + Application.version;
		instance.IS_IOS = false;

	}
	public void UNLOCK_CAYATANO(){
		// Unlocking costs 300 badges. With fewer, a shop warning is shown and nothing changes.
		if (TATAY_BADGE < 300) {
			print ("walang pera cayatano buy... ");
			ShopManager.instance.showWarning ();
			return;
		}
		TATAY_BADGE -=  300;
		GameVars.instance.saved_tatayBadge ();
		TATAY_BADGE +=  20;
		helpCallScreen.instance.BUY_CAYATANO_LASER ();
		// The unlock is stored per save file in PlayerPrefs, separately from the badge total in
		// SecurePrefs.
		PlayerPrefs.SetInt (GameVars.instance.saveFileName + "cayatanoUnlocked", 1);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);

		cayatanoLockScreen.SetActive (false);
	}
	public void showHelpCallScreen(){
		helpCallScreenGmObj.SetActive (true);
	}
	public void skipHelpCallScreen(){
		GameVars.instance.startNow (true);
		helpCallScreenGmObj.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		// Escape is checked before the pause test, so the exit screen opens even while paused.
		if(Input.GetKeyDown(KeyCode.Escape)){
			exitGameScreen.SetActive(true);
		}
		if(gameIsPaused) return;


		string ammoCount;
		if(GameVars.instance.isInfiniteMagazine){
			ammoCount =  "∞";
		}
		else{
			ammoCount = GameVars.instance.magazine.ToString();
		}
		ammoCountTxt.text = ammoCount;
		// Super mode blanks the ammo text, overriding the count or ∞ set above.
		if (GameVars.instance.IS_SUPER_SAYAN) {
			ammoCountTxt.text = string.Empty;
		}

		killsCountTxt.text = string.Empty + GameVars.instance.kills;
		starText.text = string.Empty + GameVars.instance.starCount;
		// Runs on every frame that the magazine is empty and not covered by infinite ammo, super
		// mode or the wave attack. Each run cancels the pending spawn before scheduling a new one,
		// so at most one is queued here.
		if(GameVars.instance.magazine <= 0 && !GameVars.instance.isInfiniteMagazine && !GameVars.instance.IS_SUPER_SAYAN 
			   && !GameVars.instance.duterte.isHavingKameHameWave){
			// During a boss fight the bonus weapon is requested at once instead of after a delay.
			if (GameVars.instance.BIG_BOSS_IS_ON) {
				genAnotherBonusWeapon ();
			} else {
				float nextSpawnLenght;
				// The base delay is a share of the current gun's full magazine: 100 rounds give 33
				// s, 40 give 10 s, and 120 or more are fixed at 70 s.
				if (ShopManager.instance.guns[GameVars.instance.weaponKind].magazine >= 100) {
					nextSpawnLenght = ShopManager.instance.guns[GameVars.instance.weaponKind].magazine * 0.33f;
				}else{
					nextSpawnLenght = ShopManager.instance.guns[GameVars.instance.weaponKind].magazine * 0.25f;
				
				}
				if(ShopManager.instance.guns[GameVars.instance.weaponKind].magazine >= 120){
					nextSpawnLenght = 70f;
				}
				// These floors only raise short delays: a 20-round automatic gives 5 s, which is
				// lifted to 10; past 250 meters the floor becomes 12.
				if(GameVars.instance.isAutomaticRifle || GameVars.instance.isOneShoot){
					if(nextSpawnLenght < 10f){
						nextSpawnLenght = 10f;
					}
				}
				if(GameVars.instance.meters >= 45){
					if(nextSpawnLenght < 10f){
						nextSpawnLenght = 10f;
				    }
				}
				if(GameVars.instance.meters >= 250){
					if(nextSpawnLenght < 12f){
						nextSpawnLenght = 12f;
					}
				}
				// The weapon-type overrides below replace the delay outright and the last matching
				// one wins, so a sniper always waits 45 s whatever its magazine.
				if(GameVars.instance.isIceGun){
					nextSpawnLenght = 23f;
				}

				// A handgun other than the main one gets 0, so the spawn is invoked with a delay
				// of -1 s.
				if(!GameVars.instance.isUsingMainHandgun && GameVars.instance.isHandgun){
					nextSpawnLenght = 0f;
				}
				if(GameVars.instance.isWeaponBomb){
					nextSpawnLenght = 10f;
				}
				if(GameVars.instance.isBazooka){
					nextSpawnLenght = 45f;
				}
				if (GameVars.instance.isSniper) {
					nextSpawnLenght = 45f;
				}
				cancelGenBonusWeapon ();
				// One second is taken off every computed delay; for example, 33 becomes 32.
				Invoke ("genAnotherBonusWeapon", (nextSpawnLenght - 1f));
			}
			// The handgun is re-equipped on every frame this block runs, including the boss case.
			GameVars.instance.duterte.equipedHandGun ();
		}

	}
	public void exitApp(){
		Application.Quit ();
		print ("app exit...");
	}
	public void hideExitScreen(){
		exitGameScreen.SetActive (false);
	}
	public void cancelGenBonusWeapon(){
		CancelInvoke ("genAnotherBonusWeapon");
	}
	public void genAnotherBonusWeapon(){
		GameVars.instance.duterte.genAnotherBonusWeapon ();
	}

	public void reset(){
		// reset and cancelGenBonusWeapon both cancel the same pending spawn that Update schedules.
		CancelInvoke ("genAnotherBonusWeapon");
	}
	public GameObject manananggalAdsScreen;
	public void showMananangalAds(){
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + "_manananggalAds") == 1){
			showHelixAds();
			return;
		}
		GameVars.instance.adMob.hideBannerAds ();
		manananggalAdsScreen.SetActive (true);
		// Each promo screen is placed at y 500 and tweened to y 0 over 0.33 s, and the banner ad
		// stays hidden until the screen is closed.
		lorravelTools.setGameObjectY (manananggalAdsScreen, 500);
		lorravelTools.tweenPosition (manananggalAdsScreen, 0.33f, 
			manananggalAdsScreen.transform.localPosition.x, 0, 0f, 
			"expo", true, true, 
			"none");
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch, 1f, false);

	}
	public void closeMananagalAds(){
		GameVars.instance.adMob.showBannerAds ();
		manananggalAdsScreen.SetActive (false);
	}
	public void gotoMananggalAppSite(){
		// The followed flag is saved before the store page opens, so this promo is skipped from
		// then on.
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "_manananggalAds", 1);
		Application.OpenURL ("http://play.google.com/store/apps/details?id=com.example.mananangalGame");
		closeMananagalAds ();
	}
	public GameObject batoAdsScreen;
	public void showBatoAds(){
		// Promo screens form a chain: once this promo's link has been followed, showMananangalAds
		// runs instead. That one likewise falls through to showHelixAds, which shows nothing after
		// its own link was followed.
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + "_batoAds2") == 1){
			showMananangalAds();
			return;
		}
		GameVars.instance.adMob.hideBannerAds ();
		batoAdsScreen.SetActive (true);
		lorravelTools.setGameObjectY (batoAdsScreen, 500);
		lorravelTools.tweenPosition (batoAdsScreen, 0.33f, 
			batoAdsScreen.transform.localPosition.x, 0, 0f, 
			"expo", true, true, 
			"none");
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch, 1f, false);

	}
	public void closeBatolAds(){
		GameVars.instance.adMob.showBannerAds ();
		batoAdsScreen.SetActive (false);
	}
	public GameObject helixAdsScreen;
	public void showHelixAds(){
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + "_helixAds") == 1){
			return;
		}
		GameVars.instance.adMob.hideBannerAds ();
		helixAdsScreen.SetActive (true);
		lorravelTools.setGameObjectY (helixAdsScreen, 500);
		lorravelTools.tweenPosition (helixAdsScreen, 0.33f, 
			helixAdsScreen.transform.localPosition.x, 0, 0f, 
			"expo", true, true, 
			"none");
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch, 1f, false);

	}
	public void closehelixAds(){
		GameVars.instance.adMob.showBannerAds ();
		helixAdsScreen.SetActive (false);
	}
	public void gotoBatoAppSite(){
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "_batoAds2", 1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegames.copVsZombie");
		closeBatolAds ();
	}
	public void gotoHelixRunAppSite() {
		PlayerPrefs.SetInt(GameVars.instance.saveFileName + "_helixAds", 1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegames.helixRun");
		closehelixAds ();
	}
	public void gotoProVersion(){
		Application.OpenURL ("http://play.google.com/store/apps/details?id=com.examplegames.dutertegameAdFree");
	}
	public void openEllerexPage(){
		Application.OpenURL ("https://www.facebook.com/examplegames/");
	}
	public void hideBannerAds(){
		print ("bannerAdHide");
	}
	public void moregames(){
		// isAndroid chooses between the two store pages.
		if(isAndroid){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.trainToGensan");
		}
		else{
			Application.OpenURL("https://itunes.apple.com/ph/developer/example-developer/id000000000");
		}
	}
	public void watchAdsReward(){
		// The reward goes into the in-memory total only; unlike addBadge, it makes no save call.
		instance.TATAY_BADGE += 3;
	}
	public void gotoTrainToGensan(){
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.examplegames.trainToGensan");
		PlayerPrefs.SetInt (GameVars.instance.saveFileName + "napindutNaAdsTTG", 1);
	}
	public void addBadge(int val){
		// Purchases credit badges here, and the new total is passed to GameVars.saved_tatayBadge
		// right after.
		TATAY_BADGE += val;
		GameVars.instance.saved_tatayBadge ();
	}
	public void showInAppScreen(){
		INAPP_SCREEN.SetActive (true);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_buyShop, 1f, false);
		GameVars.instance.adMob.hideBannerAds ();
	}
	public void closeInAppScreen(){
		INAPP_SCREEN.SetActive (false);
	}
	public GameObject noInternetScreen;
	public void showNoInternet(){
		noInternetScreen.SetActive (true);
	}
}
