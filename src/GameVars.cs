/*
 * Holds the per-run and lifetime state of the game in one scene-wide GameVars component, and
 * drives each run from start to game over. startNow sets up the helper bonuses, the boss timer,
 * the dragon balls and the repeating star, enemy and meter timers, then calls reset to clear run
 * counters and schedule the changes in the enemy mix. generateEnemies and the one-at-a-time
 * spawners draw method names from ENEMY_ARRAY and call them by name with Invoke. callGameOver
 * cancels the pending timers, adds the run counters to the lifetime totals and saves them, and
 * restartGame returns to the main menu and puts spawned objects back in their pools. Most
 * repeating methods return early while Manager.instance.gameIsPaused is true. Every PlayerPrefs
 * and SecurePrefs key includes saveFileName.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class GameVars : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Awake from FindObjectOfType, so it points at the first GameVars found. Methods
	/// here mix instance.x and plain x; these name the same fields only while a single GameVars
	/// exists in the scene.
	/// </summary>
	public static GameVars instance = null;
	public GoogleMobileAdsDemoScript adMob;
	/// <summary>
	/// reset sets this back to 1. callGameOver multiplies kills by it to get the score, and
	/// generateBigBoss records it as the lifetime best boss level.
	/// </summary>
	public int BIG_BOSS_LEVEL = 1;
	/// <summary>
	/// Joined to every saved key in this class. Changing it makes every read miss the values saved
	/// under the old name.
	/// </summary>
	public string saveFileName = "save1";
	/// <summary>
	/// Every direct spawner refuses to create an enemy once this reaches 33. resetEnemyCount sets
	/// it back to zero 0.1 s after a start or a restart.
	/// </summary>
	public int enemyCount = 0;
	/// <summary>
	/// generateEnemyAdict compares this with distance-based caps and spawns other enemy types
	/// instead of more addicts.
	/// </summary>
	public int adictOnGame = 0;
	public GameObject snowParticleGmObj;
	public Text newBestText;
	public Text bestText;
	public int score = 0;
	public int highscore = 0;
	public int kills = 0; //nadali na kills
	public bool isGameOver = false;
	public GameObject gameOverUIscreen;
	public GameObject gameOverScreen;
	public GameObject adsTrainToGen;
	public bool stopGroundSpeed = false;
	public GameObject whiteFlash;
	public GameObject dimBoss;
	/// <summary>
	/// addMeters raises this by one per call, and startNow repeats addMeters once per second of
	/// scaled time. Most spawn thresholds in this class are written in these units.
	/// </summary>
	public int meters;
	/// <summary>
	/// Multiplier used by globalMoveX. It is 0.1 while walking and 0.00055 while a big boss is on.
	/// </summary>
	public float groundSpeed;
	public bool canMoveGround;
	public GameObject dimBGSprite;
	public Duterte duterte;
	public GameObject sayan3SliceCollider;
	//BIG_BOSS_ON_FIRE weapon rate
	public bool BIG_BOSS_ON_FIRE = false;
	// wasHelpCall
	public bool katataposLngNgHelpCall = false;
	public bool naShowcaseNaAngSayan3 = false;
	public int top3DoneNa = 0;
	public bool kakabiliLngNgSayan3 = false;
	// weapons duterte
	public int weaponKind = 1;
	public float weaponDamage = 1;
	public int magazine = 1;
	public bool isFireDrumWave = false;
	public bool isInfiniteMagazine = false; // for message pae usa ka drum nalang
	public bool isUsingMainHandgun = false;
	public bool isHandgun = false;
	public float accuracyStrength; // how strong is accuracy
	public bool isWeaponBomb = false;
	public float blowBackBulletStrength = 1; // blowback accuracy
	public string duterteFireAnimationName;
	public string duterteWalkAnimationName;
	public AudioClip weaponSounds;
	public GameObject weaponPointGen;
	public GameObject weaponPointCap;
	public GameObject bombPrefab;
	public bool isAutomaticRifle;
	public Animator weaponAnimator;
	public GameObject wpnWalkSprite;
	public string weaponAnimatorName;
	public bool isShotgunShell = false;
	public bool isOneShoot = false;
	public bool isBazooka = false;
	public bool isSniper = false;
	public bool isIceGun = false;
	public string uiWeaponCounter;
	public bool isFireWeapon = false;
	public bool needsFewEnemy = false;
	public bool needHugeEnemy = false;




	public bool IS_SUPER_SAYAN = false;
	public bool IS_SUPER_SAYAN_3 = false;
	public bool SUPER_SAYANG3_IS_UNLOCK = false;
	public GameObject badgeUi;
	public GameObject mainMenuGameObject;
	public GameObject gameStatGameObject;
	public GameObject controlsGameObject;
	public GameObject fbAndCreditsButton;
	public GameObject background;
	public int enemyActive;
	public int starCount = 0;
	public int GameBadgeCnt;
	public bool notOnMainMenu;
	public bool bigBossNotOnScene = true;
	public int dragonballCount = 0;
	public GameObject rateUsScreen;
	public GameObject sponsorMoreGamesButton;
	public GameObject duterteMainMenu;
	public bool kakabiliLngNiBato;
	public bool canDuterteVoice = true;
	public int overAllKills = 0;
	public int overAllBadges = 0;
	public int overAllNasaksak = 0;
	public int overAllNasuntok = 0;
	public int overAllNahaloblaks = 0;
	public int overAllNasagasaan = 0;
	public int overAllNabato = 0;
	public int overAllBestScore = 0;
	public int overAllBigBossBest = 0;
	//sub stats
	public int st_naGranada;
	public int st_nasaksak;
	public int st_nasuntok;
	public int st_nahaloblaks;
	public int st_nasagasaan;
	public int st_nabato;
	public bool HELP_CALL_IS_ATTACKING = false;
	public bool dontShowBannerInMainMenu;
	public GameObject pauseScreen;
	public bool BIG_BOSS_IS_ON = false;
	public Image sideBlackUp;
	public Image sideBlackDown;
	public bool killerIsAlive;
	public bool motorIsAlive;
	/// <summary>
	/// Cooldown flags. The one-at-a-time spawners clear them, and a delayed setCanKillerTrue or
	/// setCanMotorTrue sets them back; reset and callGameOver also restore or cancel them.
	/// </summary>
	private bool canKiller = true;
	private bool canMotor = true;
	public Text[] txtStats;
	public GameObject statscreen;
	public GameObject alingDionisya;
	public Text scoreText;
	/// <summary>
	/// Static, so it counts game overs for the whole session rather than for this object, and it is
	/// not written to prefs here. It steers the ad cadence, boss delay, motorcycle timing, dragon
	/// ball timing and the opening enemy mix.
	/// </summary>
	public static int gameOverCount = 0;
	public GameObject loadingScreen;
	private bool isOnce = false;
	private string AppURL;
	private string AppName = "Duterte Fighting Crime";
	private string AppID = "YOUR_FACEBOOK_APP_ID";
	private string ImageFB = "http://i.imgur.com/example.png"; 
	private string freeAppLink = "http://itunes.apple.com/us/app/duterte-fighting-crime/id0000000000?ls=1&mt=8";
	public GameObject mainMenuScreen;
	public GameObject creditsScreen;
	public GameObject shareScreen;
	/// <summary>
	/// One entry per weight, each the name of a spawn method of this class, shuffled by
	/// SET_ENEMY_ARRAY. Entries are run through Invoke by name, so renaming a spawn method stops
	/// its entries from spawning anything.
	/// </summary>
	public List<string> ENEMY_ARRAY;
	public GameObject pauseMenu;
	private bool isDoneCallingNewHighScore = false;
	private void Awake(){
		instance = FindObjectOfType(typeof(GameVars)) as GameVars;
		// Scaled time runs at 1.092, so scaled time and every Invoke delay in this class pass
		// about 9% faster than real time.
		Application.targetFrameRate =  55;
		Time.timeScale = 1.092f;

		// GetInt returns 0 for a missing key, so this guard only skips the default value.
		if (PlayerPrefs.GetInt("highScore" + saveFileName) > 0) {
			highscore = PlayerPrefs.GetInt("highScore" + saveFileName);
		}
		// Order of the delayed calls: the boss object is switched on at 0.1 s, the first-try check
		// runs at 0.25 s, the boss is switched off at 2 s, and the loading screen is hidden at 3.3
		// s.
		Invoke("checkIfFirstTry", 0.25f);
		Invoke("disableLoadingScreen", 3.3f);
		Invoke("checkIfUnityEditor", 0.1f);
		Invoke ("disableBossAtFirst", 2f);
	}

	void disableBossAtFirst(){
		Manager.instance.bigBoss.SetActive (false);
	}

	public void checkIfUnityEditor(){
		Manager.instance.bigBoss.SetActive (true);
	}

	void hulingXmas(){
		SoundSystem.instance.playHulingMeryXmas();
	}

	void disableLoadingScreen(){
		loadingScreen.SetActive(false);
	}

	/// <summary>
	/// A stored "no" overrides Manager's flag. If the flag is still "yes" after that, "no" is
	/// written back, so only the launch that first writes the key sees "yes". That launch also
	/// keeps the banner off the main menu.
	/// </summary>
	public void checkIfFirstTry(){
		if (PlayerPrefs.GetString ("isFirstTry" + saveFileName) == "no") {
			Manager.instance.isFirstTry = "no";
		}
		if (Manager.instance.isFirstTry == "yes") {
			PlayerPrefs.SetString ("isFirstTry" + saveFileName, "no");
		}
		if (Manager.instance.isFirstTry == "yes") {
			dontShowBannerInMainMenu = true;
		}
		// The showcase flag turns on if gun 27 is unlocked, if the stored flag is 1, or if this is
		// not a first try. Otherwise callGameOver sets it after the second game over.
		if (ShopManager.instance.guns [27].isUnlocked) {
			naShowcaseNaAngSayan3 = true;
		}

		if (PlayerPrefs.GetInt (saveFileName + "naShowcaseNaAngSayan3") == 1 || Manager.instance.isFirstTry == "no") {
			naShowcaseNaAngSayan3 = true;
		}

	}
	void Start () {
		if(!Manager.instance.hasGameplayStar){
			Manager.instance.starText.gameObject.SetActive(false);
			badgeUi.gameObject.SetActive(false);
		}

	
		// A duration of 0 makes both side bars transparent at once. generateBigBoss fades them in
		// over 1 s, and bigBossDead and callGameOver fade them out again.
		sideBlackUp.CrossFadeAlpha (0, 0, false);
		sideBlackDown.CrossFadeAlpha (0, 0, false);
		loadAllStats();
		print("TUKNENENG "+ PlayerPrefs.GetInt (saveFileName + "sayan_3_is_unlock"));
		// Only a stored 1 unlocks; a missing key reads as 0 and leaves the flag false.
		if(PlayerPrefs.GetInt (saveFileName + "sayan_3_is_unlock") == 1){
			SUPER_SAYANG3_IS_UNLOCK = true;
		}
		adMob.requestInterAds();
		adMob.RequestBanner();
	}

	/// <summary>
	/// Missing keys read as 0. The best score is read from the same highScore key that
	/// apearGameOver writes, because saveAllStats never writes a best score.
	/// </summary>
	public void loadAllStats(){
		overAllKills = PlayerPrefs.GetInt("ov_kills" + saveFileName);
		overAllBadges = PlayerPrefs.GetInt("ov_badges" + saveFileName);
		overAllNasaksak = PlayerPrefs.GetInt("ov_nasaksak"+saveFileName);
		overAllNasuntok = PlayerPrefs.GetInt("ov_nasuntok" + saveFileName);
		overAllNahaloblaks = PlayerPrefs.GetInt("ov_nahaloblaks" + saveFileName);
		overAllNasagasaan = PlayerPrefs.GetInt("ov_nasagasaan" + saveFileName);

		overAllNabato = PlayerPrefs.GetInt("ov_nabato" + saveFileName);
		overAllBigBossBest = PlayerPrefs.GetInt("ov_bigBossBest" + saveFileName);
		overAllBestScore = PlayerPrefs.GetInt("highScore" + saveFileName);
	}
	/// <summary>
	/// Writes the lifetime totals that callGameOver has just increased. The best boss level is also
	/// saved at once in generateBigBoss, and the best score only in apearGameOver.
	/// </summary>
	public void saveAllStats(){
		PlayerPrefs.SetInt("ov_kills" + saveFileName,overAllKills);
		PlayerPrefs.SetInt("ov_badges" + saveFileName, overAllBadges);
		PlayerPrefs.SetInt("ov_nasaksak" + saveFileName, overAllNasaksak);
		PlayerPrefs.SetInt("ov_nasuntok" + saveFileName, overAllNasuntok);
		PlayerPrefs.SetInt("ov_nahaloblaks" + saveFileName, overAllNahaloblaks);
		PlayerPrefs.SetInt("ov_nasagasaan" + saveFileName, overAllNasagasaan);
		PlayerPrefs.SetInt("ov_nabato" + saveFileName, overAllNabato);
		PlayerPrefs.SetInt("ov_bigBossBest" + saveFileName, overAllBigBossBest);

	}
	
	/// <summary>
	/// startNow repeats this every 20 s from the 7 s mark. Calls made while paused or in super
	/// sayan 3 spawn nothing and are not made up later.
	/// </summary>
	public void genStar(){
		if (Manager.instance.gameIsPaused || instance.IS_SUPER_SAYAN_3) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("star", true,new Vector2(12,-2.3f),1,false,false,"none");
	}

	void Update () {

	}

	public void StartGame(){

	}

	/// <summary>
	/// A time scale of 0 stops movement and also every pending Invoke of this class. unPauseNow
	/// restores 1.09, while gotoYes and gotoNo restore 1.
	/// </summary>
	public void pauseNow(){
		Time.timeScale = 0.0f;
		pauseScreen.gameObject.SetActive (true);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch, 1, false);
	}

	public void unPauseNow(){
		Time.timeScale = 1.09f;
		pauseScreen.gameObject.SetActive (false);
	}

	public void cancelGenAnotherBonusWepon(){
		CancelInvoke ("genAnotherBonusWeapon");
	}
	/// <summary>
	/// Only switches on Manager's single bonusWeapon object. It does nothing while the game is
	/// paused.
	/// </summary>
	public void genAnotherBonusWeapon(){
		if (Manager.instance.gameIsPaused){
			return;
		}
		Manager.instance.bonusWeapon.SetActive(true);
	}
	public void generateBigBoss(){
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playBigBossMusic();
		// The idle animation is skipped while super sayan is charging, so the charge animation is
		// not cut off.
		if (!instance.duterte.is_charging_superSayan) {
			instance.duterte.playStandingIdleAnim();
		}
		dimBoss.SetActive (true);
		Manager.instance.bigBossSettings.bigBossStats.SetActive (true);
		sideBlackUp.CrossFadeAlpha (1, 1f,false);
		sideBlackDown.CrossFadeAlpha (1, 1f,false);
		Manager.instance.bigBossSettings.healthBarFill.fillAmount = 1;
		lorravelTools.changeColorImage (new Color (118, 113, 141, 255), Manager.instance.bigBossSettings.healthBarFill);
		// The Y scale is set to zero first, so the scale tweens that follow grow the line and the
		// name from flat.
		lorravelTools.setScaleY (Manager.instance.bigBossSettings.bigbossUILine,0);
		lorravelTools.setScaleY (Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 0);
		lorravelTools.tweenScale (Manager.instance.bigBossSettings.bigbossUILine, 2, 1, 1.2f, 0, "elastic", true);
		lorravelTools.tweenScale (Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 2, 1, 1.2f, 0.33f, "elastic", true);
		lorravelTools.tweenScale (Manager.instance.bigBossSettings.bigbossUILine, 1, 1, 0, 2.33f, "expo", false);
		lorravelTools.tweenScale (Manager.instance.bigBossSettings.bigBossNameTxt.gameObject, 1, 1, 0, 2f, "expo", false);
		Manager.instance.bigBossSettings.bigbossLevelTxt.text = "LEVEL "+ instance.BIG_BOSS_LEVEL;
		// The ground almost stops (0.00055 against 0.1 when walking), so scenery moved by
		// globalMoveX barely scrolls during the fight.
		groundSpeed = (0.00055f);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.bigBossApear, 1, false);
		Manager.instance.bigBoss.SetActive (true);
		BIG_BOSS_IS_ON = true;
		bigBossNotOnScene = false;
		// Cancels the bonus weapon timers on this class, on Duterte and on Manager, so none fires
		// on its own during the boss. The block below may still spawn one at once.
		cancelAllBonusWeaponGen();
		// Written straight to prefs rather than left for saveAllStats. Example: a saved best of 2
		// and a boss level of 3 store 3, and overAllBigBossBest becomes 3.
		if (BIG_BOSS_LEVEL > PlayerPrefs.GetInt ("ov_bigBossBest" + saveFileName)) {
			PlayerPrefs.SetInt ("ov_bigBossBest" + saveFileName, BIG_BOSS_LEVEL);
			overAllBigBossBest = PlayerPrefs.GetInt ("ov_bigBossBest" + saveFileName);
		}
		// A player on the main handgun outside super sayan gets a bonus weapon right away if no
		// object tagged bonusWeapon exists.
		if(instance.isUsingMainHandgun && !IS_SUPER_SAYAN){
			if (GameObject.FindGameObjectsWithTag ("bonusWeapon").Length <= 0) {
				genAnotherBonusWeapon();
			}
		}

	}
	public void cancelAllBonusWeaponGen(){
		CancelInvoke ("genAnotherBonusWeapon");
		instance.duterte.cancelGenBonusWeapon ();
		Manager.instance.cancelGenBonusWeapon ();
	}

	public void bigBossDead(){
		instance.BIG_BOSS_IS_ON = false;
		dimBoss.SetActive (false);
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playGameplayMusic();

		if (instance.duterte.is_charging_superSayan) {
			instance.duterte.STOP_CHARGE_SUPER_SAYAN();
		}
		// Must come after BIG_BOSS_IS_ON is cleared at the top of this method; before that,
		// getBackToWalkDuterte would return without resuming the walk.
		getBackToWalkDuterte();
		if(instance.IS_SUPER_SAYAN_3){
			instance.duterte.StopRapidWave();
		}
		sideBlackUp.CrossFadeAlpha (0, 1f,false);
		sideBlackDown.CrossFadeAlpha (0, 1f,false);
		Manager.instance.bigBossSettings.bigBossStats.SetActive (false);
		// Schedules the next boss in scaled seconds: 110–112 s while the lifetime best boss level
		// is at most 1, and 180–200 s after that.
		if(overAllBigBossBest <= 1){
			Invoke ("generateBigBoss",lorravelTools.randomInt (110, 112));
		}else{
			Invoke ("generateBigBoss",lorravelTools.randomInt (180, 200));
		}
	}

	public void getBackToWalkDuterte(){
		// While any of these holds, the ground stays as it is. Otherwise the walking speed of 0.1
		// comes back together with the walk animation.
		if (instance.BIG_BOSS_IS_ON || HELP_CALL_IS_ATTACKING || instance.duterte.isDead) {
			return;
		}
		instance.groundSpeed = 0.1f;
		instance.duterte.playWalkAnimation ();
	}

	/// <summary>
	/// startNow repeats this every 3.3 s. It counts tagged enemies on screen and returns early when
	/// caps are hit.
	/// </summary>
	public void generateEnemies(){
		if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON) {
			return;
		}
		int total = 1;
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("enemy");
	
		// Caps by the number of enemies on screen: 3 or more after a help call, any enemy below 8
		// m, and 4 or more below 60 m.
		if (katataposLngNgHelpCall && objs.Length >= 3) {
			return;
		}
		if (meters < 8 && objs.Length >= 1) {
			return;
		}
		if (meters < 60 && objs.Length >= 4) {
			return;
		}

		// Each later test overwrites total, so total ends at the highest threshold met. Example:
		// 100 m gives 6 and 500 m gives 20. Between 31 and 39 m no test matches, so total stays 1.
		if (meters <= 30) {
			total = 2;
		}
		if (meters >= 40) {
			total = 4;
		}
		if (meters >= 77) {
			total = 6;
		}
		if (meters >= 120) {
			total = 7;
		}
		if (meters >= 150) {
			total = 8;
		}
		if (meters >= 200) {
			total = 10;
		}
		if (meters >= 330) {
			total= 15;
		}
		if (meters >= 450) {
			total= 20;
		}
		if (meters >= 700) {
			total= 25;
		}
		if(meters < 7 && objs.Length >= 2 && Manager.instance.taposNaAngTutorial == 0){
			return;
		}
		
		// The loop condition calls randomInt again on every pass, so the number of spawns is
		// decided pass by pass. Each spawn is a by-name Invoke of a random list entry, delayed by
		// up to 1.55 s, so a wave arrives spread out.
		for (int i = 1; i <= lorravelTools.randomInt (1, total); i++) {
			Invoke (ENEMY_ARRAY [lorravelTools.randomInt (0, ENEMY_ARRAY.Count - 1)], lorravelTools.randomDecimal (0, 1.55f));
		}
		if(!HELP_CALL_IS_ATTACKING){
			

			// Each of the seven passes makes one list-driven Invoke and one direct spawn. The
			// direct spawn is a motorcycle or Matobato when randomInt(1,5) returns 1, with
			// motorcycles likelier above 77 m; otherwise it is mostly a killer, addict or thief.
			if(needHugeEnemy){
				for(int i =1; i <= 7 ;i++){
					Invoke (ENEMY_ARRAY [lorravelTools.randomInt (0, ENEMY_ARRAY.Count - 1)], lorravelTools.randomDecimal (0, 1.55f));
					if(lorravelTools.randomInt (1, 5) == 1){
						if(meters <= 77){
							if(lorravelTools.randomInt (1, 6) == 1){
								generateMotorCycle ();
							}else{
								generateMatobato();
							}
						}else{
							if(lorravelTools.randomInt (1, 3) == 1){
								generateMotorCycle ();
							}else{
								generateMatobato();
							}
						}
					}else{
						if(lorravelTools.randomInt (1, 4) == 1){
							generateEnemyKiller ();
						}else{
							if(lorravelTools.randomInt (1, 12) == 1){
								generateEnemyAdict();
							}else{
								if(lorravelTools.randomInt (1, 5) != 1){
									generateEnemyThief();
								}else{
									generateMatobato();
								}
							}
						}
					}
					
				}
			}
			// Adds a few more list picks with no delay. This block and the one above only run
			// while no help call is attacking.
			if(needsFewEnemy){
				for(int i = 1; i <= lorravelTools.randomInt (2,3) ;i++){
					Invoke (ENEMY_ARRAY [lorravelTools.randomInt (0, ENEMY_ARRAY.Count - 1)], 0);
				}
			}
		}
		

	}
	public void randomThiefAdict(){

	}
	public void randomThiefAdictKiller(){

	}
	/// <summary>
	/// Each direct spawner in this group returns after game over or at 33 enemies. Otherwise it
	/// asks the pool for an object of the named type.
	/// </summary>
	public void generateEnemyThief(){
		if (isGameOver) {
			return;
		}
		if (enemyCount >= 33) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("enemyThief", true, Vector2.zero, 1, true, false, "none");
	}
	public void generateEnemyAdict(){
		if (isGameOver) {
			return;
		}
		// Each test sends the spawn to another type once the addict count reaches that distance's
		// cap. Example: at 60 m with 3 addicts the first test fails (over 40 m) and the second (at
		// most 77 m, at least 3) spawns a thief instead.
		if (meters <= 40 && adictOnGame >= lorravelTools.randomInt (2, 3)) {
			generateEnemyThief ();
			return;
		}
		if (meters <= 77 && adictOnGame >= 3) {
			generateEnemyThief ();
			return;
		}
		if (meters <= 150 && adictOnGame >= 4) {
			int ran = 4;
			// A lifetime best boss level of at most 2 widens the roll from 4 to 7, so the
			// replacement is a killer less often. Above 330 m only the 33-enemy cap applies.
			if (overAllBigBossBest <= 2) {
				ran = 7;
			}
			if (lorravelTools.randomInt (1, ran) == 1) {
				generateEnemyKiller ();
			} else {
				generateEnemyThief ();
			}
			return;
		}
		if (meters <= 200 && adictOnGame >= 5) {
			int ran = 3;
			if (overAllBigBossBest <= 2) {
				ran = 6;
			}
			if (lorravelTools.randomInt (1, ran) == 1) {
				generateEnemyKiller ();
			} else {
				generateMatobato ();
			}
			return;
		}
		if (meters <= 330 && adictOnGame >= 6) {
			if (lorravelTools.randomInt (1, 3) == 1) {
				generateEnemyKiller ();
			} else {
				generateMatobato ();
			}
			return;
		}
			
		if (enemyCount >= 33) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("enemyAdict", true, Vector2.zero, 1, true, false, "none");
	}

	public void generateEnemyKiller(){
		if (isGameOver) {
			return;
		}
		if (enemyCount >= 33) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("enemyKiller", true, Vector2.zero, 1, true, false, "none");
	}
	public void generateMotorCycle(){
		if (isGameOver) {
			return;
		}

		if (enemyCount >= 33) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("enemyMotor", true, Vector2.zero, 1, true, false, "none");
	}
	public void generateMatobato(){
		if (isGameOver) {
			return;
		}
		if (enemyCount >= 33) {
			return;
		}
		ObjectPool.instance.GetObjectForType ("enemyMato", true, Vector2.zero, 1, true, false, "none");
	}
		
	public void generateEnemyKillerOneAtATime(){
		if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON) {
			return;
		}
		// During the 6.3 s cooldown below 200 m, the call passes to another random list entry with
		// no delay instead of spawning nothing. From 200 m on, the cooldown no longer blocks.
		if(!canKiller && meters < 200){
			Invoke (ENEMY_ARRAY [lorravelTools.randomInt (0, ENEMY_ARRAY.Count - 1)], 0);
			return;
		}
		// Below 40 m, a killer that is still alive blocks a new one. The flags are set before the
		// spawn, so the next call sees them.
		if (killerIsAlive && meters < 40) {
			return;
		}
		if (enemyCount >= 33) {
			return;
		}
		killerIsAlive = true;
		canKiller = false;
		ObjectPool.instance.GetObjectForType ("enemyKiller", true, Vector2.zero, 1, true, false, "none");
		Invoke ("setCanKillerTrue", 6.3f);
	}
	void setCanKillerTrue(){
		canKiller = true;
	}
	public  void generateEnemyMotorAtATime(){
		print (canMotor + "  " +motorIsAlive + "   GENE MOTOR!!!");
		if (Manager.instance.gameIsPaused || BIG_BOSS_IS_ON) {
			return;
		}
		// During the cooldown below 420 m, the call passes to another random list entry. A live
		// motorcycle blocks a new one only below 200 m.
		if(!canMotor && meters < 420){
			Invoke (ENEMY_ARRAY [lorravelTools.randomInt (0, ENEMY_ARRAY.Count - 1)], 0);
			return;
		}
		if (motorIsAlive && meters < 200) {
			return;
		}
		if (enemyCount >= 33) {
			return;
		}
		motorIsAlive = true;
		canMotor = false;
		ObjectPool.instance.GetObjectForType ("enemyMotor", true, Vector2.zero, 1, true, false, "none");
		// The cooldown shrinks with distance: at most 180 m gives 45 s, 181–419 m gives 10 s, and
		// 420 m or more gives 7 s.
		if (meters >= 420) {
			Invoke ("setCanMotorTrue", 7f);
		} else {
			if(meters <= 180){
				Invoke ("setCanMotorTrue", 45f);
			}else{
				Invoke ("setCanMotorTrue", 10f);
			}
			
		}
	}
	void setCanMotorTrue(){
		canMotor = true;
	}
	public void reset(){
		dragonballCount = 0;
		SoundSystem.instance.nasabiNaAngBUlly = false;
		Manager.instance.dragonBallStats.container.SetActive (false);
		BIG_BOSS_LEVEL = 1;
		BIG_BOSS_ON_FIRE = false;
		bigBossNotOnScene = true;
		IS_SUPER_SAYAN = false;
		IS_SUPER_SAYAN_3 = false;
		canMotor= true;
		canKiller= true;
		killerIsAlive = false;
		motorIsAlive = false;
		score=0;
		kills=0;  
		st_naGranada = 0;
		       st_nasaksak =0;
			   st_nasuntok=0;
			   st_nahaloblaks=0;
			   st_nasagasaan=0;
			  st_nabato=0;
		groundSpeed=0.1f;
		BIG_BOSS_IS_ON = false;
		HELP_CALL_IS_ATTACKING = false;
		Manager.instance.CAYATANO_IS_ON = false;
		meters = 0;
		starCount=0;
		isGameOver= false;
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playGameplayMusic ();

		magazine = 0;
		Manager.instance.bigBossSettings.bigBossStats.SetActive (false);
		CancelInvoke ("generateDragonBull");
		// Before the third game over the opening mix is thieves and addicts at 2:1. After that,
		// randomInt(1,5) returning 1 gives motorcycles only; otherwise it gives Matobato only.
		if (gameOverCount <= 2) {
			SET_ENEMY_ARRAY(2,0,1,0,0);

		}else{
			if(lorravelTools.randomInt (1,5) == 1){
				SET_ENEMY_ARRAY(0,0,0,0,1);
			}else{
				SET_ENEMY_ARRAY(0,4,0,0,0);
			}
			
		}
		// These delays equal meter thresholds used in generateEnemies, and addMeters adds one
		// meter per scaled second, so each switch lands near that distance. Sets 5 and 6 are
		// scheduled twice, so after 450 s the mix alternates 5, 6, 5, 6 before set 7 at 700 s.
		// callGameOver cancels all of them.
		Invoke ("genEnemySet0", 7);
		Invoke ("genEnemySet1", 40);
		Invoke ("genEnemySet2", 77);
		Invoke ("genEnemySet3", 200);
		Invoke ("genEnemySet4", 330);
		Invoke ("genEnemySet5", 450);
		Invoke ("genEnemySet6", 550);
		Invoke ("genEnemySet5", 560);
		Invoke ("genEnemySet6", 670);
		Invoke ("genEnemySet7", 700);

	}
	/// <summary>
	/// The arguments are weights in the order thief, Matobato, addict, killer, motorcycle. Here
	/// that is 4 thief entries and 2 addict entries.
	/// </summary>
	public void genEnemySet0(){
		SET_ENEMY_ARRAY(4,0,2,0,0);
	}
	/// <summary>
	/// 6+1+3+7+0 gives 17 entries, 7 of them the killer spawner, so each list pick is a killer
	/// attempt 7 times in 17.
	/// </summary>
	public void genEnemySet1(){
		SET_ENEMY_ARRAY(6,1,3,7,0);
	}
	public void genEnemySet2(){
		SET_ENEMY_ARRAY(2,2,3,9,0);
	}
	public void genEnemySet3(){
		SET_ENEMY_ARRAY(1,4,2,7,1);
	}
	public void genEnemySet4(){
		SET_ENEMY_ARRAY(0,2,4,9,2);
	}
	public void genEnemySet5(){
		SET_ENEMY_ARRAY(0,1,7,8,3);
	}
	public void genEnemySet6(){
		SET_ENEMY_ARRAY(0,0,10,10,5);
	}
	public void genEnemySet7(){
		SET_ENEMY_ARRAY(0,1,10,12,4);
	}
	/// <summary>
	/// The meter count does not rise while paused. The label is only rewritten while it is visible.
	/// </summary>
	public void addMeters(){
		if (Manager.instance.gameIsPaused) {
			return;
		}

		meters ++;
		if (Manager.instance.meterTxt.gameObject.activeSelf) {
			Manager.instance.meterTxt.text = "meters: "+meters.ToString();
		}
	}

	public void closeStatsScreen(){
		statscreen.SetActive (false);
	}

	public void showStatsScreen(){
		// Reloads from prefs, so the screen shows what was last saved rather than any unsaved
		// totals. txtStats needs at least nine labels: index 5 is the best boss level, 6 the best
		// score, and 7 and 8 the last two counters.
		statscreen.SetActive(true);
		loadAllStats();

		txtStats [0].text = "" + overAllKills; 
		txtStats [1].text = "" + overAllBadges;
		txtStats [2].text = "" + overAllNasuntok;
		txtStats [3].text = "" + overAllNahaloblaks; 
		txtStats [4].text = "" + overAllNasaksak;
		txtStats [7].text = "" + overAllNabato;
		txtStats [8].text = "" + overAllNasagasaan; 

		txtStats [5].text = "" + overAllBigBossBest;
		txtStats [6].text = "" + overAllBestScore;
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch,1,false);
	}
	public void callGameOver(){
		// Repeated calls do nothing until reset clears isGameOver at the next start.
		if (isGameOver) {
			return;
		}

		sideBlackUp.CrossFadeAlpha (0, 1f,false);
		sideBlackDown.CrossFadeAlpha (0, 1f,false);
		kakabiliLngNiBato = false;
		// Cancels every one-shot and repeating timer that would spawn bonuses, the boss or a mix
		// change. generateEnemies, addMeters and genStar keep repeating, but each returns while
		// gameIsPaused is true, which is set below.
		CancelInvoke ("genAnotherBonusWeapon");
		CancelInvoke ("generateBigBoss");
		CancelInvoke ("generateBatoBonus");
		CancelInvoke ("generateMiriamBonus");
		CancelInvoke ("generateCayatanoBonus");
		CancelInvoke ("setCanMotorTrue");
		CancelInvoke ("setCanKillerTrue");
		CancelInvoke ("genEnemySet0");
		CancelInvoke ("genEnemySet1");
		CancelInvoke ("genEnemySet2");
		CancelInvoke ("genEnemySet3");
		CancelInvoke ("genEnemySet4");
		CancelInvoke ("genEnemySet5");
		CancelInvoke ("genEnemySet6");
		CancelInvoke ("genEnemySet7");
		// Incremented before the ad cadence and the showcase check below read it.
		gameOverCount ++;
	
		CancelInvoke ("generateDragonBull");
		Manager.instance.gameIsPaused = true;
		isGameOver = true;
		gameOverScreen.SetActive (true);
		controlsGameObject.SetActive (false);
		gameStatGameObject.SetActive (false);
		Invoke ("apearGameOver", 3.3f);
		// Adds the run counters to the lifetime totals. The grenade counter st_naGranada goes into
		// overAllBadges.
		overAllKills+= kills;
		overAllBadges += st_naGranada;
		overAllNasuntok += st_nasuntok;
		overAllNasaksak += st_nasaksak; 
		overAllNahaloblaks += st_nahaloblaks;
		overAllNabato += st_nabato;
		overAllNasagasaan += st_nasagasaan;
		// Example: 40 kills at boss level 3 give a score of 120. apearGameOver compares this with
		// highscore 3.3 s later.
		score = kills*(BIG_BOSS_LEVEL);

		scoreText.text = ""+score;
		wpnWalkSprite.SetActive (false);
		Invoke ("goAlingDyonisya", 0.25f);
		ShopManager.instance. checkIf3TimesNaLumitawAngLastBuy ();
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playWreckingballMusic();
		lorravelTools.setGameObjectY (alingDionisya.gameObject, 15.97f, true);

		if(PlayerPrefs.GetInt ("tutotialFinish"+instance.saveFileName) == 1	){
			Manager.instance.taposNaAngTutorial = 1;
		}
		ShopManager.instance.checkIfHasNEWonShop ();
		// Saved only after the counters above have been added.
		saveAllStats();
		saved_tatayBadge ();
		if (Manager.instance.GAME_HAS_ADS) {

			// (gameOverCount + 2) % 2 has the same parity as gameOverCount. Even counts from 4 to
			// 14 show a Unity ad and 16 or more a Vungle ad. Every even count requests an AdMob
			// interstitial and every odd count shows one, so count 5 shows what count 4 requested.
			if (((gameOverCount + 2) % 2) == 0 && gameOverCount >= 4) {
				if (gameOverCount <= 15) {
					UnityAds.instance.showUnityAds ();
				} else {
					VungleAds.instance.showVungleAds ();
				}
			}
			if (((gameOverCount + 2) % 2) == 0) {
				adMob.requestInterAds ();
			}
			if (((gameOverCount + 1) % 2) == 0) {
				print ("show admob inter ads");
				adMob.showInterAds ();
			}
		}
		duterte.StopSuperSayanChargeForCleaning ();
		GameObject[] dragonBalls = GameObject.FindGameObjectsWithTag ("dragonbull");
		for (int i = 0; i <= dragonBalls.Length - 1; i++) {
			dragonBalls[i].GetComponent<dragonball>().poolIt();
		}
		// The showcase flag becomes true after the second game over on a first try and is stored,
		// so the next launch reads it in checkIfFirstTry.
		if (!instance.naShowcaseNaAngSayan3 && Manager.instance.isFirstTry == "yes" && gameOverCount >= 2) {
			instance.naShowcaseNaAngSayan3 = true;
			PlayerPrefs.SetInt (instance.saveFileName + "naShowcaseNaAngSayan3", 1);
		}
		adMob.showBannerAds();
	}
	public void saved_tatayBadge(){
		SecurePrefs.SetInt (instance.saveFileName + "tataybadge", Manager.instance.TATAY_BADGE);
	}
	void showUNityAds(){
		UnityAds.instance.showUnityAds ();
	}
	void goAlingDyonisya(){
		lorravelTools.tweenPosition (alingDionisya.gameObject, 1.55f, -7.2f, 4, 0.33f, "bounce", true, true, "none");
	}
	void deactivateMainMenuObjects(){
		mainMenuGameObject.SetActive(false);
		fbAndCreditsButton.SetActive(false);
	}
	void activateMainMenuObjects(){
		mainMenuGameObject.SetActive(true);
		fbAndCreditsButton.SetActive(true);
	}
	void apearGameOver(){
		newBestText.gameObject.SetActive (false);
		// Strictly greater, so tying the best score does not show the new-best text. The new best
		// is saved before the screen appears.
		if (score > highscore) {
			highscore = score;
			newBestText.gameObject.SetActive (true);
			PlayerPrefs.SetInt ("highScore" + saveFileName, highscore);
		}
		gameOverUIscreen.SetActive (true);
		lorravelTools.setScaleXY (adsTrainToGen, 0, 0);
		Invoke ("showTranToGenAds",0.7f);
		ronaldBato.instance.resetBato();
		CayatanoLaser.instance.balikNaCayatano();
		bestText.text = "BEST IS "+highscore;
	}

	void showTranToGenAds(){
		// Skipped if the button was tapped before, if there is no internet, on the first game
		// over, or on a first try. apearGameOver scaled the button to zero, so this tween grows it
		// from nothing.
		if(PlayerPrefs.GetInt (saveFileName +"napindutNaAdsTTG") == 1 || !lorravelTools.checkInternet()){
			return;
		}
		if (gameOverCount <= 1) {
			return;
		}
		if (Manager.instance.isFirstTry == "yes") {
			return;
		}
		lorravelTools.tweenScale (adsTrainToGen, 0.7f, 1, 1, 0, "expo",true);
	}
	public void hideLoadingScreen(){
		loadingScreen.SetActive (false);
	}
	public void restartGame(){
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playMainMenuMusic();
		mainMenuGameObject.SetActive(true);
		fbAndCreditsButton.SetActive(true);
		mainMenuScreen.SetActive (true);
		gameOverScreen.SetActive (false);
		gameOverUIscreen.SetActive (false);
		// Stays paused on the menu, so the repeating spawners and addMeters keep returning early
		// until startNow clears the flag.
		Manager.instance.gameIsPaused = true;
		notOnMainMenu = false;
		lorravelTools.setGameObjectY (duterte.gameObject, -100);
		instance.stopGroundSpeed = false;
		dimBoss.SetActive (false);
		lorravelTools.disableEnableColliders2D (false, background);
		// Each tagged object goes back through its own component's pooling method, and the
		// half-body pieces go straight back to the pool.
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("enemy");
		for(int i=0; i <= objs.Length-1; i++){
			objs[i].GetComponent<Enemy>().poolMe();
		}
		GameObject[] fires = GameObject.FindGameObjectsWithTag ("fireWave");
		for(int i=0; i <= fires.Length-1; i++){
			fires[i].GetComponent<fire>().pool();
		}
		GameObject[] stars = GameObject.FindGameObjectsWithTag ("star");
		for(int i=0; i <= stars.Length-1; i++){
			stars[i].GetComponent<star>().poolIt();
		}
		GameObject[] poolHalf = GameObject.FindGameObjectsWithTag ("halfBodyEnemy");
		for(int i=0; i <= poolHalf.Length-1; i++){
			ObjectPool.instance.PoolObject(poolHalf[i].gameObject);	
		}

		GameObject bronusBatoObj = GameObject.FindGameObjectWithTag ("bonusBato");
		if(bronusBatoObj){
			bronusBatoObj.GetComponent<BonusHelpcall>().balikSaPool();
		}
		GameObject bronusMiriamObj = GameObject.FindGameObjectWithTag ("bonusMiriam");
		if(bronusMiriamObj){
			bronusMiriamObj.GetComponent<BonusHelpcall>().balikSaPool();
		}
		GameObject bronusCayatanoObj = GameObject.FindGameObjectWithTag ("bonusCayatano");
		if(bronusCayatanoObj){
			bronusCayatanoObj.GetComponent<BonusHelpcall>().balikSaPool();
		}
		GameObject bronusWeaponObj = GameObject.FindGameObjectWithTag ("bonusWeapon");
		if(bronusWeaponObj){
			bronusWeaponObj.GetComponent<BonusItem>().balikSaPool();
		}
		Invoke ("resetEnemyCount", 0.1f);
		adMob.showBannerAds();

		// On a first try these cross-promotions and the rate prompt follow one schedule of game
		// over counts; later launches follow the other one below.
		if(Manager.instance.isFirstTry == "yes"){
			if(gameOverCount == 8){
				Manager.instance.showMananangalAds();
			}
			if (gameOverCount == 5) {
				Manager.instance.showHelixAds ();
			}
			if(gameOverCount == 3 || gameOverCount == 6){
				Manager.instance.showBatoAds();
			}
			if(naShowcaseNaAngSayan3 && gameOverCount == 2){
				showRateUs();
			}
		}
		if(Manager.instance.isFirstTry == "no"){
			if(gameOverCount == 4){
				Manager.instance.showMananangalAds();
			}
			if(gameOverCount == 5){
				Manager.instance.showHelixAds ();
			}
			if(gameOverCount == 1 || gameOverCount == 6 || gameOverCount == 8){
				Manager.instance.showBatoAds();
			}
			// The key includes Application.version, so a player who rated under one version can be
			// asked again after a version change.
			if (PlayerPrefs.GetInt ("isRateus_" +Application.version + saveFileName) == 0 && gameOverCount == 2) {
				showRateUs ();
			}
		}

	}

	void resetEnemyCount(){
		instance.enemyCount = 0;
		instance.adictOnGame = 0;
	}

	public void saveArrowTuroUpgrade(){
		SecurePrefs.SetInt (saveFileName +"turoArrow2",1);
		GameObject lietBulletGameObj = GameObject.FindGameObjectWithTag ("arrowLiet2");
		if(lietBulletGameObj){
			lietBulletGameObj.SetActive(false);
		}
	}

	public int getSaveArrowTuroUpgrade(){
		return SecurePrefs.GetInt (saveFileName + "turoArrow2");
	}

	public void globalMoveX(Transform myTransform, float mainSpeed){
		// Speed grows with Duterte's x position: dut is x × 0.168. Example: x = 0 gives a factor
		// of 1.5, and x = 5.5 gives 0.924 + 1.5 = 2.424.
		float dut = instance.duterte.gameObject.transform.position.x / 5.5f *1.2f *0.77f;
		myTransform.position = new Vector2 (myTransform.position.x + (mainSpeed * instance.groundSpeed *  (dut+1.5f)) , myTransform.position.y);
	}
	public void globalMoveXForWalkTalikodEnemy(Transform myTransform, float mainSpeed){
		float dut = instance.duterte.gameObject.transform.position.x / 5.5f *1.2f *0.77f;

		// During a boss or a help call the fixed 0.1 walking speed replaces groundSpeed, so these
		// enemies keep walking while the ground almost stops.
		if (instance.BIG_BOSS_IS_ON || instance.HELP_CALL_IS_ATTACKING) {
			myTransform.position = new Vector2 (myTransform.position.x + ((mainSpeed * 0.1f)* (dut+1.5f)) , myTransform.position.y);
		}else{
			myTransform.position = new Vector2 (myTransform.position.x + (mainSpeed * instance.groundSpeed* (dut+1.5f)) , myTransform.position.y);
		}
	}

	public void DimBackground(){

		dimBGSprite.SetActive (true);
	}

	public void hideDimBackground(){
		dimBGSprite.SetActive (false);
	}

	void GooglePlusPost(){
		Application.OpenURL ("https://plus.google.com/100000000000000000000/posts");
	}
	public void FacebookPost(){
		Debug.Log("FacebookPost");

		AppURL = freeAppLink;
		string AppCaption = "Tulungan naten si Duterte puksain ang masasamang loob!";
		string AppDescription = "Duterte game! My score is "+ (instance.score)+"!";
		string FacebookMessage = "DuterteTheGame";
		Application.OpenURL("http://facebook.com/dialog/feed?app_id="+AppID+"&link="+WWW.EscapeURL(AppURL)+"&picture="+ImageFB+"&name="+WWW.EscapeURL(AppName)+"&caption="+WWW.EscapeURL(AppCaption)+"&description="+WWW.EscapeURL(AppDescription)+"&message="+WWW.EscapeURL(FacebookMessage)+"&redirect_uri="+WWW.EscapeURL(AppURL)+"&display=touch");
		
	}


	public void TwitterPost(){
		string tweetText = "LOL #DuterteGame! \n My highscore is "+ Mathf.Round(score) + "!  you can download it here "+ freeAppLink;

		Application.OpenURL("https://twitter.com/intent/tweet?text="+ WWW.EscapeURL(tweetText));
	}
	public void showCredits(){
		creditsScreen.SetActive(true);
		SoundSystem.instance.playRandomDuterteMainMenu();
		adMob.hideBannerAds();
	
	}
	public void closeCredits(){
	}
	public void disableCreditsScreen(){
		creditsScreen.SetActive(false);
		if(gameOverCount > 0 && Manager.instance.isFirstTry == "no"){
			adMob.showBannerAds();
		}
	}
	void showShareScreen(){
		shareScreen.SetActive(true);
		lorravelTools.setGameObjectY (shareScreen, 460, true);
		lorravelTools.tweenPosition (shareScreen, 0.72f, creditsScreen.transform.localPosition.x, 0, 0, "circ",true, true, "none");
	}
	void closeShareScreen(){

		lorravelTools.tweenPosition (shareScreen, 0.33f, shareScreen.transform.localPosition.x,460, 0, "circ",false, true, "none");
		Invoke ("disableShareScreen", 0.33f);
	}
	void disableShareScreen(){
		shareScreen.SetActive(false);
	}
	public void SET_ENEMY_ARRAY(int perThief,int perMatobato,int perAdict,int perKiller,int perMotor){
		// Returns while paused, so startNow clears gameIsPaused before calling reset. The finished
		// list is shuffled, so the pick order does not follow the type order.
		if(Manager.instance.gameIsPaused){
			return;
		}
		ENEMY_ARRAY.Clear();
		ENEMY_ARRAY = new List<string>();
		for(int i=0; i < perThief; i++){
			ENEMY_ARRAY.Add("generateEnemyThief");
		}
		for(int i=0; i < perMatobato; i++){
			ENEMY_ARRAY.Add("generateMatobato");
		}
		for(int i=0; i < perAdict; i++){
			ENEMY_ARRAY.Add("generateEnemyAdict");
		}
		for(int i=0; i < perKiller; i++){
			ENEMY_ARRAY.Add("generateEnemyKillerOneAtATime");
		}
		for(int i=0; i < perMotor; i++){
			ENEMY_ARRAY.Add("generateEnemyMotorAtATime");
		}
		lorravelTools.RandomizeStringArrayList (ENEMY_ARRAY);
	}

	public void gotoYes(){
		// Only restores the time scale. The pause menu and the pause flag stay as they were.
		Time.timeScale = 1;
	}
	public void gotoNo(){
		pauseMenu.SetActive (false);
		Manager.instance.gameIsPaused = false;
		Time.timeScale = 1;
	}
	public void showPauseMenu(){
		// A second call while already paused does nothing, so the menu cannot be stacked.
		if(Manager.instance.gameIsPaused){
			return;
		}
		pauseMenu.SetActive (true);
		Manager.instance.gameIsPaused = true;
		Time.timeScale = 0;
	}
	public void toggleMute(){
		if (Manager.isMute){
			SoundSystem.instance.unMuteAll();
			Manager.isMute = false;
		}else{
			SoundSystem.instance.muteAll();
			Manager.isMute = true;
		}
	}

	//main start function dungan
	public void startNow(bool isSkip=false){

		if(!isSkip){
			// With a TATAY_BADGE of 2 or more, the help call screen opens and this returns before
			// any setup. Only a call that gets past this block starts the run.
			if (Manager.instance.TATAY_BADGE >= 2) {
				Manager.instance.showHelpCallScreen ();
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_punch, 1, false);
				return;
			}

			Manager.instance.showHelpCallScreen ();
		}
		katataposLngNgHelpCall = false;
		CancelInvoke ("generateBatoBonus");
		CancelInvoke ("generateMiriamBonus");
		CancelInvoke ("generateCayatanoBonus");
		ronaldBato.instance.batoIsAttacking = false;
		Manager.instance.uiBato.SetActive (false);
		Manager.instance.uiMiriam.SetActive (false);
		Manager.instance.uiCayatano.SetActive (false);
		Manager.instance.buttonBatoDelarosa.SetActive (false);
		Manager.instance.buttonMiriamJutsu.SetActive(false);
		Manager.instance.buttonCayatano.SetActive(false);

		Manager.instance.wholeButtonCayatano.SetActive(true);
		Manager.instance.wholeButtonMiriam.SetActive(true);
		Manager.instance.wholeButtonBato.SetActive(true);
		Manager.instance.dragonBallStats.uiMeter.SetActive (false);
		// Each pair of used helpers schedules that pair's bonuses at its own intervals and hides
		// the third helper's button. The single-helper blocks below use shorter intervals.
		if (SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 1) {
			InvokeRepeating ("generateBatoBonus", lorravelTools.randomInt (55, 72), 233);
			InvokeRepeating ("generateMiriamBonus", lorravelTools.randomInt (20, 33), 200);
			Manager.instance.uiBato.SetActive (true);
			Manager.instance.uiMiriam.SetActive (true);
			Manager.instance.wholeButtonCayatano.SetActive(false);
		}
		if (SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 1) {
			InvokeRepeating ("generateBatoBonus", lorravelTools.randomInt (55, 72), 233);
			InvokeRepeating ("generateCayatanoBonus", lorravelTools.randomInt (7, 11), 184);
			Manager.instance.uiBato.SetActive (true);
			Manager.instance.uiCayatano.SetActive (true);
			lorravelTools.setGameObjectX(Manager.instance.wholeButtonCayatano, 280, true);
			Manager.instance.wholeButtonMiriam.SetActive(false);
		}
		if (SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 1) {
			InvokeRepeating ("generateCayatanoBonus", lorravelTools.randomInt (7, 11), 175);
			InvokeRepeating ("generateMiriamBonus", lorravelTools.randomInt (40, 50), 200);
			Manager.instance.uiMiriam.SetActive (true);
			Manager.instance.uiCayatano.SetActive (true);
			lorravelTools.setGameObjectX(Manager.instance.wholeButtonCayatano, 140, true);
			Manager.instance.wholeButtonBato.SetActive(false);
		}
		if (SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 0 && SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 0) {
			InvokeRepeating ("generateBatoBonus", lorravelTools.randomInt (25, 40), 165);
			Manager.instance.uiBato.SetActive (true);
			Manager.instance.wholeButtonCayatano.SetActive(false);
		}
		if (SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 0 && SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 0) {
			InvokeRepeating ("generateMiriamBonus", lorravelTools.randomInt (22, 33), 140);
			Manager.instance.uiMiriam.SetActive (true);
			Manager.instance.wholeButtonCayatano.SetActive(false);
		}
		if (SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 1 && SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 0 && SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 0) {
			InvokeRepeating ("generateCayatanoBonus", lorravelTools.randomInt (7, 11), 170);
			Manager.instance.uiCayatano.SetActive (true);
			lorravelTools.setGameObjectX (Manager.instance.wholeButtonCayatano, 280, true);
			Manager.instance.wholeButtonMiriam.SetActive (false);
		}
		// When no helper has been used and the tutorial is finished, all three helper buttons are
		// hidden.
		if (SecurePrefs.GetInt ("miriamUsed" + instance.saveFileName) == 0 && SecurePrefs.GetInt ("batoUsed" + instance.saveFileName) == 0 && SecurePrefs.GetInt ("cayatanoUsed" + instance.saveFileName) == 0 && PlayerPrefs.GetInt ("tutotialFinish" + instance.saveFileName) == 1) {
			Manager.instance.wholeButtonCayatano.SetActive (false);
			Manager.instance.wholeButtonMiriam.SetActive (false);
			Manager.instance.wholeButtonBato.SetActive (false);
		}
		GameBadgeCnt = 0;
		CancelInvoke ("generateBigBoss");
		// First boss: 40 s during the tutorial, 50–60 s on the first run, and 90–100 s after any
		// game over.
		if (Manager.instance.taposNaAngTutorial == 0) {
			Invoke ("generateBigBoss", 40);
		} else { 
			if (gameOverCount >= 1) {
				Invoke ("generateBigBoss", lorravelTools.randomInt (90, 100));
			} else {
				Invoke ("generateBigBoss", lorravelTools.randomInt (50, 60));
			}
		}
		flagBestScore.instance.reset();
		duterte.reset ();
		Manager.instance.reset ();
		// Must be cleared before reset below, because SET_ENEMY_ARRAY inside reset returns while
		// paused and would leave the previous mix.
		Manager.instance.gameIsPaused = false;
		mainMenuScreen.SetActive (false);
		duterte.gameObject.SetActive(true);
		notOnMainMenu = true;
		reset();
		deactivateMainMenuObjects();
		lorravelTools.disableEnableColliders2D (true, background);
		SoundSystem.instance.reset();
		canDuterteVoice = true;
		if (!kakabiliLngNiBato) {
			SoundSystem.instance.playRandomDuterteSound (false);
		}
		// Cancelling first keeps InvokeRepeating from stacking a second copy of each timer from an
		// earlier run.
		CancelInvoke ("generateMotorCycle");
		CancelInvoke ("generateEnemies");
		CancelInvoke ("addMeters");
		CancelInvoke ("genStar");
		InvokeRepeating ("genStar", 7f, 20);
		InvokeRepeating ("generateEnemies", 1f, 3.3f);
		InvokeRepeating ("addMeters", 1f, 1f);
		Invoke ("generateEnemyKiller", lorravelTools.randomDecimal (30, 40));
		// The first motorcycle comes at 33–40 s on a first-launch run; otherwise it comes at
		// 175–185 s, and on later runs only when randomInt(1,2) returns 1.
		if (gameOverCount == 0) {
			if (Manager.instance.isFirstTry == "yes") {
				Invoke ("generateMotorCycle", lorravelTools.randomInt (33, 40));
			} else {
				Invoke ("generateMotorCycle", lorravelTools.randomInt (175, 180));
			}
		} else if (gameOverCount == 2 && Manager.instance.isFirstTry == "yes") {
			Invoke ("generateMotorCycle", lorravelTools.randomInt (33, 40));
		} else {
			if(lorravelTools.randomInt (1,2) == 1){
				Invoke ("generateMotorCycle", lorravelTools.randomInt (175, 185));
			}
		}
		ShopManager.instance.reset ();
		gameStatGameObject.SetActive (true);
		controlsGameObject.SetActive (true);
	
		Invoke ("resetEnemyCount", 0.1f);
		clearBulletMenu();
		// Runs after reset has set meters to 0, so the fast-path tests on meters at most 10 can
		// pass.
		generate3DragonBall(false);
		adMob.hideBannerAds();
		print ("START_NOW!!!");
	}

	public void generate3DragonBall(bool isSecond){
		// Dragon balls only appear once gun 27 is unlocked.
		if (!ShopManager.instance.guns [27].isUnlocked) {
			return;
		}
		int baseDelay = 0;
		if (isSecond) {
			if(instance.SUPER_SAYANG3_IS_UNLOCK	){
				baseDelay = lorravelTools.randomInt (180, 187);
			}else{
				baseDelay = lorravelTools.randomInt (180, 192);
			}
		} else {
			if(instance.SUPER_SAYANG3_IS_UNLOCK	){
				baseDelay = lorravelTools.randomInt (33, 40);
			}else{
				baseDelay = lorravelTools.randomInt (20, 45);
			}
		}

		int extraSpread = 0;

		if(gameOverCount >= 2 && lorravelTools.randomInt (1, 3) == 1){
			if(instance.SUPER_SAYANG3_IS_UNLOCK	){
				extraSpread = 7;
			}else{
				extraSpread = 10;
			}
		}

		// Seven spawn times are spread over the run, offset by baseDelay. For example, with baseDelay
		// 35 the first ball comes at 47–49 s and the last at 142–168 s, or up to 178 s when
		// extraSpread is 10.
		int val1 = (lorravelTools.randomInt (12, 14))+baseDelay;
		int val2 = (lorravelTools.randomInt (15, 17))+baseDelay;
		int val3 = (lorravelTools.randomInt (18, 55))+baseDelay;
		int val4 = (lorravelTools.randomInt (70, 77))+baseDelay;
		int val5 = (lorravelTools.randomInt (86, 90))+baseDelay;
		int val6 = (lorravelTools.randomInt (97, 103))+baseDelay;
		int val7 = ( lorravelTools.randomInt (107, (133+extraSpread)))+baseDelay;
		// Fast path: if any condition holds, all seven balls come within the first 10 s. The
		// conditions are: three or more game overs with super sayan 3 unlocked when randomInt(1,5)
		// returns 1; the first run when randomInt(1,3) returns 1; a last buy of 27 or 28 not yet
		// shown three times; or super sayan 3 just bought.
		if ((gameOverCount>=3 && lorravelTools.randomInt (1, 5) == 1 && instance.SUPER_SAYANG3_IS_UNLOCK && meters <= 10)|| (gameOverCount == 0 && lorravelTools.randomInt (1, 3) == 1 && meters <= 10)
			|| (ShopManager.instance.lastBuy == 27 && meters <= 10 && ShopManager.instance.nakalitawNaNg3BesesAngLastBuy == 0)
			|| (ShopManager.instance.lastBuy == 28 && meters <= 10 && ShopManager.instance.nakalitawNaNg3BesesAngLastBuy == 0) || (kakabiliLngNgSayan3 && meters <= 10)) {
			val1 = 1;
			val2 = 3;
			val3 = 5;
			val4 = 6;
			val5 = 8;
			val6 = 9;
			val7 = 10;
		}
		Invoke("generateDragonBull", val1);
		Invoke("generateDragonBull", val2);
		Invoke("generateDragonBull", val3);
		Invoke("generateDragonBull", val4);
		Invoke("generateDragonBull", val5);
		Invoke("generateDragonBull", val6);
		Invoke("generateDragonBull", val7);
	}

	public void generateDragonBull(){

		ObjectPool.instance.GetObjectForType ("dragonbull", true, new Vector2(9.81f,-1.52f),1,false,false,"none");
	}

	public void generateMiriamBonus(){
		// Skipped while that helper's button is already showing. The Cayatano bonus is also
		// skipped while Cayatano is on.
		if (Manager.instance.buttonMiriamJutsu.activeSelf) {
			return;
		}
		Manager.instance.bonusMiriam.SetActive(true);
	}

	public void generateCayatanoBonus(){
		if (Manager.instance.buttonCayatano.activeSelf || Manager.instance.CAYATANO_IS_ON) {
			return;
		}
		Manager.instance.bonusCayatano.SetActive(true);
	}
	public void generateBatoBonus(){
		if (Manager.instance.buttonBatoDelarosa.activeSelf) {
			return;
		}
		Manager.instance.bonusBato.SetActive(true);
	}

	public void showShopScreen(){
		ShopManager.instance.showShopScreen();
	}

	void clearBulletMenu(){
		// The null check skips objects that were already destroyed; the rest go back to their
		// pool.
		GameObject[] bulletCaps = GameObject.FindGameObjectsWithTag ("menuBullet");
		foreach (GameObject cap in bulletCaps) {
			if(cap){
				cap.GetComponent<bulletCap>().balikSaPool();
			}
		}
	}

	public void addSpeedDifficulty(){
		if (Manager.instance.gameIsPaused) {
			return;
		}
	}

	/// <summary>
	/// These static versions only set the pause flag and pause or resume iTween. Unlike pauseNow,
	/// they leave the time scale unchanged.
	/// </summary>
	public static void unPauseGame(){
		Manager.instance.gameIsPaused = false;
		iTween.Resume ();
	}
	public static void pauseGame(){
		Manager.instance.gameIsPaused = true;
		iTween.Pause ();
	}

	public void showRateUs(){
		rateUsScreen.SetActive (true);
	}

	public void closeRateUs(){
		rateUsScreen.SetActive (false);
		SoundSystem.instance.playEdiMaligayaAko ();
	}

	public void gotoAppSite(){
		// Opens the store page for the platform, then records the rating for this version so
		// restartGame stops asking.
		if (Manager.instance.isAndroid) {
			Application.OpenURL ("http://play.google.com/store/apps/details?id=com.example.dutertegame");
		} else {
			Application.OpenURL ("itms://us/app/duterte-fighting-crime/id0000000000?ls=1&mt=8");

		}

		
		PlayerPrefs.SetInt ("isRateus_"+Application.version + saveFileName, 1);
		SoundSystem.instance.playEdiMaligayaAko ();
		rateUsScreen.SetActive (false);
	}

	public void showPlusBadgeNotify(){
		ShopManager.instance.showplusBadge ();
	}

	public void showNotEnoughBadgeNotify(){
		ShopManager.instance.showWarning ();
	}

	public void whiteFlashNow(){
		whiteFlash.SetActive (true);
		lorravelTools.fadeAlpha (whiteFlash, 0, 1, 0);
		lorravelTools.fadeAlpha (whiteFlash, 1, 0, 0.12f);
		// The flash object is switched off 1 s later, after both fades.
		Invoke ("disableWhiteFlash", 1);
	}

	void disableWhiteFlash(){
		whiteFlash.SetActive (false);
	}
}
