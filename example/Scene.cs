// The scene Unity would load from the editor: every object the scripts look up, are wired to or
// ask the pool for, built in code. Scene data and wiring only; the scripts do the rest.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	// Physics layers: bullets leave the hero and each other alone and hit enemies; enemies walk
	// through each other and over the ground; debris (shells, heads, bombs) meets the ground, and
	// the bombs go off when they touch BACKGROUNDS; pickups and blasts are triggers.
	public const int HERO = 8, ENEMY = 9, BULLET = 10, GROUND = 11, DEBRIS = 12, PICKUP = 13, EFFECT = 14;
	static readonly int[,] ignored = {
		{ BULLET, HERO }, { BULLET, BULLET }, { BULLET, GROUND }, { BULLET, DEBRIS }, { BULLET, PICKUP }, { BULLET, EFFECT },
		{ ENEMY, ENEMY }, { ENEMY, GROUND }, { ENEMY, DEBRIS }, { ENEMY, PICKUP },
		{ HERO, GROUND }, { HERO, DEBRIS }, { HERO, EFFECT },
		{ DEBRIS, DEBRIS }, { DEBRIS, PICKUP }, { DEBRIS, EFFECT },
		{ PICKUP, GROUND }, { PICKUP, PICKUP }, { PICKUP, EFFECT },
		{ EFFECT, GROUND }, { EFFECT, EFFECT },
	};

	// What the host shows with "screen": the screen objects and every UI text.
	public static readonly List<GameObject> screens = new List<GameObject>();
	public static readonly List<Text> texts = new List<Text>();
	public static readonly List<GameObject> buttons = new List<GameObject>();
	public static GameObject ui;

	static GameObject prefabs;
	static readonly List<GameObject> poolPrefabs = new List<GameObject>();
	static readonly List<int> poolCounts = new List<int>();

	public static void Build()
	{
		Host.LoadScene(Objects);
	}

	static void Objects()
	{
		screens.Clear(); texts.Clear(); buttons.Clear(); poolPrefabs.Clear(); poolCounts.Clear();
		for (int i = 0; i < ignored.GetLength(0); i++) Physics2D.IgnoreLayerCollision(ignored[i, 0], ignored[i, 1], true);

		// Singletons first: other scripts' Awake/OnEnable read GameVars.instance and Manager.instance.
		var gameVars = Make("GameVars").AddComponent<GameVars>();
		var manager = Make("Manager").AddComponent<Manager>();
		ui = Make("UI");
		prefabs = Off(Make("prefabs"));

		// Screens (UI root children), in the state the main menu shows.
		gameVars.loadingScreen = Screen("loadingScreen", true);
		gameVars.mainMenuScreen = Screen("mainMenuScreen", true);
		gameVars.mainMenuGameObject = Screen("mainMenuGameObject", true);
		gameVars.fbAndCreditsButton = Screen("fbAndCreditsButton", true);
		gameVars.gameOverScreen = Screen("gameOverScreen", false);
		gameVars.gameOverUIscreen = Screen("gameOverUIscreen", false);
		gameVars.pauseScreen = Screen("pauseScreen", false);
		gameVars.pauseMenu = Screen("pauseMenu", false);
		gameVars.statscreen = Screen("statscreen", false);
		gameVars.creditsScreen = Screen("creditsScreen", false);
		gameVars.shareScreen = Screen("shareScreen", false);
		gameVars.rateUsScreen = Screen("rateUsScreen", false);
		gameVars.controlsGameObject = Screen("controlsGameObject", false);
		gameVars.gameStatGameObject = Screen("gameStatGameObject", false);
		manager.INAPP_SCREEN = Screen("INAPP_SCREEN", false);
		manager.exitGameScreen = Screen("exitGameScreen", false);
		manager.noInternetScreen = Screen("noInternetScreen", false);
		manager.manananggalAdsScreen = Screen("manananggalAdsScreen", false);
		manager.batoAdsScreen = Screen("batoAdsScreen", false);
		manager.helixAdsScreen = Screen("helixAdsScreen", false);
		manager.commercialBreak = Screen("commercialBreak", false);
		var shopScreen = Screen("shopScreen", false);
		var rewardNotify = Screen("rewardNotifyContainer", false);
		var purchaseLoading = Screen("purchaseLoadingScreen", false);
		var bigBossStats = Screen("bigBossStats", false);

		// Texts, under the screen that shows them.
		gameVars.scoreText = Label("scoreText", gameVars.gameOverScreen);
		gameVars.newBestText = Label("newBestText", gameVars.gameOverUIscreen);
		gameVars.newBestText.text = "NEW BEST!";
		gameVars.bestText = Label("bestText", gameVars.gameOverUIscreen);
		gameVars.adsTrainToGen = Make("adsTrainToGen", gameVars.gameOverUIscreen);
		buttons.Add(gameVars.adsTrainToGen);
		gameVars.txtStats = new Text[9];
		for (int i = 0; i < 9; i++) gameVars.txtStats[i] = Label("txtStats" + i, gameVars.statscreen);
		manager.meterTxt = Label("meterTxt", gameVars.gameStatGameObject);
		manager.killsCountTxt = Label("killsCountTxt", gameVars.gameStatGameObject);
		manager.starText = Label("starText", gameVars.gameStatGameObject);
		manager.ammoCountTxt = Label("ammoCountTxt", gameVars.controlsGameObject);
		manager.versionText = Label("versionText", gameVars.mainMenuScreen);

		// Manager's nested settings, as Unity's loader makes them.
		manager.isAndroid = true;
		manager.hasGameplayStar = true;
		manager.bigBossSettings = new Manager.BigBossSettings { bigBossStats = bigBossStats };
		Fill(manager.bigBossSettings, bigBossStats, true);
		manager.uiweaponCounter = new Manager.UIWaeponCounter();
		Fill(manager.uiweaponCounter, gameVars.controlsGameObject, false);
		manager.dragonBallStats = new Manager.DragonBallStat {
			container = Off(Make("dragonBallContainer", gameVars.gameStatGameObject)),
			uiMeter = Off(Make("sayanUiMeter", gameVars.gameStatGameObject)),
			balls = new GameObject[7],
		};
		for (int i = 0; i < 7; i++) manager.dragonBallStats.balls[i] = Off(Make("ball" + (i + 1), manager.dragonBallStats.container));
		manager.wholeButtonBato = Make("wholeButtonBato", gameVars.controlsGameObject);
		manager.wholeButtonMiriam = Make("wholeButtonMiriam", gameVars.controlsGameObject);
		manager.wholeButtonCayatano = Make("wholeButtonCayatano", gameVars.controlsGameObject);

		// The ground and the scenery that moves with it.
		var ground = Make("BACKGROUNDS", null, 0, -3.7f);
		Box(ground, GROUND, 80, 1, false);
		gameVars.background = ground;
		Make("bgStreet", null, 0, 0).AddComponent<sideScrollGameObj>().Set(s => { s.maximumX = -20; s.goBacktoX = 20; s.mainSpeed = -0.33f; });
		Make("bgLamppost", null, 8, -1).AddComponent<moveDependsOnBg>();
		Make("bgWindmill", null, 4, 2).AddComponent<rotateMe>().speed = 2;
		Make("bgSun", null, -6, 3).AddComponent<wiggleAnim>();
		Make("bgCloud", ui).AddComponent<moveY1>().speed = 0.5f;
		Make("hintSwipe", gameVars.controlsGameObject).AddComponent<showOnce>().save_key = "hintSwipe";

		// Camera (shakes) and the ads.
		Make("Main Camera", null, 0, 0).AddComponent<VibrateGameObj>();
		gameVars.adMob = Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
		Make("UnityAds").AddComponent<UnityAds>();
		Make("VungleAds").AddComponent<VungleAds>();

		// Sounds: a blank clip named after every field.
		var sound = Make("SoundSystem");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<AudioSource>();
		Fill(sound.AddComponent<SoundSystem>(), ui, false);

		// Gun spark shown at the muzzle.
		var spark = Make("gunSpark");
		var sparkAnim = spark.AddComponent<Animator>();
		sparkAnim.AddState("gunSpark", 0.1f, false);

		// The hero.
		var hero = Off(Make("Duterte", null, -1, -2.2f));
		hero.layer = HERO;
		Box(hero, HERO, 1, 2.4f, true);
		Body(hero, 0, true);
		hero.AddComponent<SpriteRenderer>();
		var heroAnim = hero.AddComponent<Animator>();
		AddHeroStates(heroAnim);
		var duterte = hero.AddComponent<Duterte>();
		duterte.mySpriteAnimation = heroAnim;
		duterte.moveSpeed = 0.07f;
		var gunSounds = hero.AddComponent<GunSounds>();
		gunSounds.gunSpark = spark;
		gunSounds.gunSparkAnimator = sparkAnim;
		duterte.handgunAnimator = WeaponAnimator("handgunAnimator", hero, "handgunsAnim", 0.3f, false);
		duterte.rifleLowAnimator = WeaponAnimator("rifleLowAnimator", hero, "rifleBelow", 0.1f, true);
		duterte.rifleHighAnimator = WeaponAnimator("rifleHighAnimator", hero, "rifleBelow", 0.12f, true);
		duterte.oneShootAnimator = WeaponAnimator("oneShootAnimator", hero, "onshotStyle", 0.5f, false);
		duterte.emptyAnimator = WeaponAnimator("emptyAnimator", hero, "none", 0.1f, false);
		// The throwing hand hides itself when the throw ends.
		duterte.bombAnimator = WeaponAnimator("bombAnimator", hero, "bombGrenadeThrow", 0.45f, false, (0.45f, "hideThrowBombHand"));
		duterte.bombAnimator.gameObject.AddComponent<bombHider>();
		duterte.waveContainer = Off(Make("waveContainer", hero));
		duterte.waveContainer.tag = "kameHameWave";
		Box(duterte.waveContainer, EFFECT, 12, 1.5f, true, 6.5f, 0.5f);
		duterte.waveCirc = Make("waveCirc", duterte.waveContainer, 1, 0.5f);
		duterte.waveLong = Make("waveLong", duterte.waveContainer, 3, 0.5f);
		duterte.waveHead = Make("waveHead", duterte.waveContainer, 6, 0.5f);
		duterte.buttonChargeToSayan3 = Button("buttonChargeToSayan3", gameVars.controlsGameObject);
		duterte.sayanMeter = Graphic<Image>("sayanMeter", manager.dragonBallStats.uiMeter);
		Fill(duterte, ui, false);
		var pinPoint = Make("bulletPinPoint", hero, 0.3f, 0.6f);
		pinPoint.tag = "bulletPinPoint";
		Make("bulletPinPointUzi", hero, 0.4f, 0.5f).tag = "bulletPinPointUzi";
		Make("rapidWavePoint", hero, 1.2f, 0.7f).tag = "rapidWavePoint";
		Make("rapidWaveDirectionPoint", hero, 14, 0.7f).tag = "rapidWaveDirectionPoint";
		var muzzle = Make("wpnPntGen", hero, 1.3f, 0.9f);
		gameVars.duterte = duterte;
		// The powered form's slice: on when the slice clip says so, off again by its own clip.
		var slice = Off(Make("sayan3SliceCollider", hero));
		slice.tag = "sliceCollider";
		Box(slice, EFFECT, 11, 3, true, 5.5f, 0.2f);
		slice.AddComponent<Animator>().AddState("slice", 0.3f, false, (0.3f, "hideThrowBombHand"));
		slice.AddComponent<bombHider>();
		gameVars.sayan3SliceCollider = slice;

		// Shop: the gun table.
		var shop = Make("ShopManager").AddComponent<ShopManager>();
		shop.guns = Guns(hero, pinPoint, muzzle);
		shop.shopScreen = shopScreen;
		// The not-enough-badges notice is also shown over the help-call screen, so it sits at the UI root.
		shop.warning = Screen("warning", false);
		Fill(shop, shopScreen, false);

		// The pool and everything it hands out.
		var pool = Make("ObjectPool").AddComponent<ObjectPool>();
		PoolPrefabs();
		shop.guns[2].bombPrefab = PoolPrefab("grenade");
		shop.guns[8].bombPrefab = PoolPrefab("iceBomb");
		shop.guns[9].bombPrefab = PoolPrefab("fireBomb");
		shop.guns[10].bombPrefab = PoolPrefab("fireDrum");
		pool.objectPrefabs = poolPrefabs.ToArray();
		pool.amountToBuffer = poolCounts.ToArray();

		// The boss (off until GameVars turns it on) and the pickups.
		manager.bigBoss = Off(EnemyObject("bigBoss", null, 125, -0.004f));
		var boss = manager.bigBoss.GetComponent<Enemy>();
		boss.isBoss = true;
		boss.noHeadShot = true;
		manager.bigBoss.transform.localPosition = new Vector3(12, -1.45f, 0);
		manager.bonusWeapon = Pickup("bonusWeapon", -2f).AddComponent<BonusItem>().gameObject;
		manager.bonusBato = Pickup("bonusBato", -2f).AddComponent<BonusHelpcall>().gameObject;
		manager.bonusMiriam = Pickup("bonusMiriam", -2f).AddComponent<BonusHelpcall>().gameObject;
		manager.bonusCayatano = Pickup("bonusCayatano", -2f).AddComponent<BonusHelpcall>().gameObject;

		// Help calls.
		var bato = Off(Make("bato", null, -3.2f, -2.2f));
		var batoAnim = bato.AddComponent<Animator>();
		batoAnim.AddState("batoShoot", 0.5f, true, (0.1f, "shootBato"));
		var batoShooter = bato.AddComponent<batoShoot>();
		batoShooter.pinPoint = Make("batoPinPoint", bato, 1.5f, 0.8f);
		var batoSpark = Make("batoGunSpark", bato, 1.5f, 0.8f).AddComponent<Animator>();
		batoSpark.AddState("gunSpark", 0.1f, false);
		batoShooter.gunSparkAnimator = batoSpark;
		Fill(batoShooter, bato, false);
		Make("ronaldBato").AddComponent<ronaldBato>().bato = bato;
		Make("miriamJutsu").AddComponent<miriamJutsu>();
		var laser = Off(Make("laser", null, 0, -2));
		laser.tag = "laser";
		Box(laser, EFFECT, 1, 6, true);
		Body(laser, 0, true);
		Make("CayatanoLaser").AddComponent<CayatanoLaser>().laser = laser;
		manager.buttonBatoDelarosa = Button("buttonBatoDelarosa", gameVars.controlsGameObject);
		manager.buttonMiriamJutsu = Button("buttonMiriamJutsu", gameVars.controlsGameObject);
		manager.buttonCayatano = Button("buttonCayatano", gameVars.controlsGameObject);

		// Help-call screen (opened by startNow) and the first-play tutorial.
		var helpScreen = Screen("helpCallScreen", false);
		manager.helpCallScreenGmObj = helpScreen;
		manager.cayatanoLockScreen = Off(Make("cayatanoLockScreen", helpScreen));
		Fill(helpScreen.AddComponent<helpCallScreen>(), helpScreen, false);
		Fill(Make("tutorial1st").AddComponent<tutorial1st>(), ui, false);
		Make("flagBestScore", null, 12, -1.5f).AddComponent<flagBestScore>();
		var menu = Make("MainMenu").AddComponent<MainMenu>();
		menu.pointBullet = Make("pointBullet", menu.gameObject, 2, 0);
		Fill(menu, gameVars.mainMenuScreen, false);

		// In-app purchases: the store stand-in calls InAppPurchase's handlers.
		var shopIap = Make("InAppPurchase");
		var inApp = shopIap.AddComponent<InAppPurchase>();
		inApp.loadingScreen = purchaseLoading;
		inApp.rewardNotifyContainer = rewardNotify;
		rewardNotify.AddComponent<Animator>().AddState("plusBadgeAnim", 1, false);
		inApp.rewardText = Label("rewardText", rewardNotify);
		var iap = shopIap.AddComponent<Sdkbox.IAP>();
		iap.androidProducts.Add(new Sdkbox.Product { name = "750 badges", id = "buy_badge_750", price = "$0.99" });
		iap.androidProducts.Add(new Sdkbox.Product { name = "3,000 badges", id = "buy_badge_3000", price = "$2.99" });
		iap.androidProducts.Add(new Sdkbox.Product { name = "15,000 badges", id = "buy_badge_15000", price = "$9.99" });
		iap.onInitialized = inApp.onInitialized;
		iap.onSuccess = inApp.onSuccess;
		iap.onFailure = inApp.onFailure;
		iap.onCanceled = inApp.onCanceled;
		iap.onRestored = inApp.onRestored;
		iap.onProductRequestSuccess = inApp.onProductRequestSuccess;
		iap.onProductRequestFailure = inApp.onProductRequestFailure;
		iap.onRestoreComplete = inApp.onRestoreComplete;

		// Whatever else is still empty: blank placeholders named after the field.
		gameVars.ENEMY_ARRAY = new List<string>();
		Fill(gameVars, ui, false);
		Fill(manager, ui, false);
	}

	// The hero's clips: fire states send GunSounds' handlers, single shots go back to walking.
	static void AddHeroStates(Animator a)
	{
		a.AddState("walkUzi", 0.6f, true); // first = default state
		a.AddState("shootHandgun", 0.3f, false, (0.05f, "FIRE_WEAPON_GUN"), (0.3f, "backToWalkHandgun"));
		a.AddState("shootHandgunOrig", 0.3f, false, (0.05f, "FIRE_WEAPON_GUN"), (0.3f, "backToWalkHandgun"));
		a.AddState("shootUzi", 0.1f, true, (0.05f, "FIRE_WEAPON_GUN"));
		a.AddState("shootRifle", 0.12f, true, (0.06f, "FIRE_WEAPON_GUN"));
		a.AddState("oneShoot", 0.5f, false, (0.05f, "FIRE_WEAPON_GUN"), (0.5f, "backToWalk"));
		a.AddState("throwGrenade", 0.45f, false, (0.2f, "THROW_BOMB"), (0.45f, "backToWalk"));
		a.AddState("saiyan3Slice", 0.5f, false, (0.15f, "TURN_ON_SLICE_COLLDER"), (0.5f, "backToWalk"));
		a.AddState("gokuWave", 0.5f, true);
		a.AddState("rapidwave", 0.3f, true);
		a.AddState("gokuWalk", 0.6f, true);
		a.AddState("saiyan3fly", 0.6f, true);
		a.AddState("idleGoku", 0.6f, true);
		a.AddState("standingIdle", 0.6f, true);
		a.AddState("sayancharge", 0.3f, true);
		a.AddState("duterteDead", 1f, false);
	}

	// Gun 0 the main handgun, one of each kind the hero switches on, 27 the powered form, 28 the
	// stronger form's shop item; plain guns in between.
	static ShopManager.Gun[] Guns(GameObject hero, GameObject cap, GameObject muzzle)
	{
		var u = ShopManager.WeaponUse.handgun;
		var guns = new ShopManager.Gun[29];
		guns[0] = Gun("handgun", 0, 0, 1, ShopManager.Accuracy.good, ShopManager.WeaponCounter.littleBullet, u, g => { g.isMainHandgun = true; g.isHandgun = true; g.isInfinitMagazing = true; g.isUnlocked = true; });
		guns[1] = Gun("uzi", 30, 60, 1, ShopManager.Accuracy.average, ShopManager.WeaponCounter.rifleBullet, ShopManager.WeaponUse.rifleLow, g => { g.isAutomaticRifle = true; g.isUnlocked = true; });
		guns[2] = Gun("grenade", 40, 5, 6, ShopManager.Accuracy.good, ShopManager.WeaponCounter.grenade, ShopManager.WeaponUse.bomb, g => { g.isBomb = true; g.isUnlocked = true; });
		guns[3] = Gun("shotgun", 60, 12, 2, ShopManager.Accuracy.low, ShopManager.WeaponCounter.shotgunBullet, ShopManager.WeaponUse.oneShoot, g => { g.isShotgunShell = true; g.isOneShoot = true; g.isUnlocked = true; });
		guns[4] = Gun("m16", 120, 90, 1.5f, ShopManager.Accuracy.great, ShopManager.WeaponCounter.rifleBullet, ShopManager.WeaponUse.rifleHigh, g => { g.isAutomaticRifle = true; });
		guns[5] = Gun("sniper", 150, 8, 10, ShopManager.Accuracy.great, ShopManager.WeaponCounter.rifleBullet, ShopManager.WeaponUse.oneShoot, g => { g.isSniper = true; g.isOneShoot = true; g.needsFewEnemies = true; });
		guns[6] = Gun("bazooka", 200, 5, 10, ShopManager.Accuracy.great, ShopManager.WeaponCounter.bazookaRocket, ShopManager.WeaponUse.oneShoot, g => { g.isBazooka = true; g.isOneShoot = true; g.needsHugeEnemies = true; });
		guns[7] = Gun("iceGun", 180, 10, 0, ShopManager.Accuracy.good, ShopManager.WeaponCounter.rifleBullet, ShopManager.WeaponUse.oneShoot, g => { g.isIceGun = true; g.isOneShoot = true; });
		guns[8] = Gun("iceBomb", 90, 4, 0, ShopManager.Accuracy.good, ShopManager.WeaponCounter.iceBomb, ShopManager.WeaponUse.bomb, g => { g.isBomb = true; });
		guns[9] = Gun("fireBomb", 90, 4, 0, ShopManager.Accuracy.good, ShopManager.WeaponCounter.fireBomb, ShopManager.WeaponUse.bomb, g => { g.isBomb = true; });
		guns[10] = Gun("fireDrum", 250, 3, 0, ShopManager.Accuracy.good, ShopManager.WeaponCounter.fireBomb, ShopManager.WeaponUse.bomb, g => { g.isBomb = true; g.needsHugeEnemies = true; });
		guns[11] = Gun("magnum", 50, 12, 3, ShopManager.Accuracy.great, ShopManager.WeaponCounter.littleBullet, u, g => { g.isHandgun = true; });
		for (int i = 12; i <= 26; i++)
			guns[i] = Gun("pistol" + i, 20 + 10 * i, 15, 1.5f, ShopManager.Accuracy.good, ShopManager.WeaponCounter.littleBullet, u, g => { g.isHandgun = true; });
		guns[27] = Gun("superSayan", 300, 400, 5, ShopManager.Accuracy.great, ShopManager.WeaponCounter.littleBullet, ShopManager.WeaponUse.sayan, g => { g.IS_SUPER_SAYAN = true; });
		guns[28] = Gun("superSayan3", 1000, 400, 5, ShopManager.Accuracy.great, ShopManager.WeaponCounter.littleBullet, ShopManager.WeaponUse.sayan, g => { g.IS_SUPER_SAYAN = true; });
		foreach (var g in guns)
		{
			g.blowBackBulletStrength = 1;
			g.weaponSounds = new AudioClip(g.name + "Sound");
			g.wpnPntCap = cap;
			g.wpnPntGen = muzzle;
			g.weaponSprite = Off(Make(g.name + "Sprite", hero));
			g.wpnWalkSprite = Off(Make(g.name + "WalkSprite", hero));
		}
		return guns;
	}

	static ShopManager.Gun Gun(string name, int price, int magazine, float damage, ShopManager.Accuracy accuracy, ShopManager.WeaponCounter counter, ShopManager.WeaponUse use, Action<ShopManager.Gun> set)
	{
		var g = new ShopManager.Gun { name = name, price = price, magazine = magazine, damage = damage, accuracy = accuracy, uiWeaponCounter = counter, kindOfUseWeapon = use };
		set(g);
		return g;
	}

	// Pool prefabs: name, copies kept, components.
	static void PoolPrefabs()
	{
		EnemyObject("enemyThief", prefabs, 2, -0.05f);
		EnemyObject("enemyAdict", prefabs, 3, -0.05f).GetComponent<Enemy>().isAdictEnemy = true;
		EnemyObject("enemyKiller", prefabs, 4, -0.055f);
		EnemyObject("enemyMato", prefabs, 3, -0.05f);
		var motor = EnemyObject("enemyMotor", prefabs, 6, -0.09f).GetComponent<Enemy>();
		motor.isMotorCycle = true;
		motor.noHeadShot = true;
		foreach (var n in new[] { "head_killer", "head_thief", "head_drug", "head_mato" })
			Debris(Prefab(n, 5), 0.5f, 0.5f).AddComponent<head>();
		var up = Prefab("enemySliceUp", 8);
		up.tag = "halfBodyEnemy";
		Body(up, 1, false);
		var half = up.AddComponent<halfBodyPhysics>();
		var parts = new List<GameObject>();
		foreach (var n in new[] { "enemyKiller", "enemyThief", "enemyAdict", "enemyMato" })
		{
			var part = Off(Make(n, up));
			part.AddComponent<SpriteRenderer>();
			parts.Add(part);
			var down = Debris(Prefab(n + "SliceDown", 5), 1, 1);
			down.tag = "halfBodyEnemy";
			down.AddComponent<head>();
		}
		half.sprites = parts.ToArray();

		Debris(Prefab("bullet", 20), 0.1f, 0.05f).AddComponent<bullet>();
		Debris(Prefab("shotgunShell", 10), 0.15f, 0.07f).AddComponent<bullet>().isShotgunShell = true;
		var menuCap = Debris(Prefab("bulletCapMenu", 15), 0.1f, 0.05f);
		menuCap.tag = "menuBullet";
		menuCap.AddComponent<bulletCap>();
		Shot(Prefab("bulletHit", 20), 0.3f, true).AddComponent<bulletHit>();
		Shot(Prefab("iceBullet", 8), 0.3f, true).AddComponent<bulletHit>().isIceBullet = true;
		Shot(Prefab("bulletHitBato", 15), 0.3f, true).AddComponent<bulletHit>().isBatoBullet = true;
		Shot(Prefab("bulletHit2", 10), 1.2f, false).AddComponent<bulletHit2>();
		for (int k = 1; k <= 3; k++) Shot(Prefab("bulletHitShotgun" + k, 8), 1, false).AddComponent<bulletHitShotgun>().bulletKind = k;
		Shot(Prefab("rocket", 4), 1, true).AddComponent<rocket>();
		Clip(Prefab("smoke", 30), "smoke", 0.5f).AddComponent<explotion>();

		// Blasts end themselves with their clip's balikSaPool.
		var boom = Clip(Prefab("explotion", 6), "explode", 0.6f);
		boom.AddComponent<explotion>();
		// Tall: with no collision response in the stand-in a grenade sinks below the ground before
		// it goes off, so the blast reaches up from there to the street.
		Box(boom, EFFECT, 3, 16, true, 0, 6);
		Clip(Prefab("explotion2", 4), "explode", 0.6f).AddComponent<explotion>();
		var ice = Clip(Prefab("iceWave", 3), "iceWave", 1f);
		ice.AddComponent<iceWave>();
		Box(ice, EFFECT, 5, 3, true);
		var fireWave = Prefab("fireWave", 10);
		fireWave.tag = "fireWave";
		Box(fireWave, EFFECT, 2, 2, true);
		fireWave.AddComponent<fire>();
		var fireBall = Prefab("fireBall", 10);
		fireBall.tag = "fireBall";
		Box(fireBall, EFFECT, 1, 1, true);
		Body(fireBall, 0, true);
		fireBall.AddComponent<fireBall>();
		var wave = Prefab("rapidWave", 12);
		wave.tag = "rapidWave";
		Box(wave, EFFECT, 1, 1, true);
		Body(wave, 0, true);
		wave.AddComponent<rapidWave>();

		foreach (var n in new[] { "star", "bossStar" })
		{
			var s = Prefab(n, n == "star" ? 5 : 15);
			s.tag = "star";
			Box(s, PICKUP, 0.6f, 0.6f, true);
			s.AddComponent<star>();
		}
		var ball = Prefab("dragonbull", 7);
		ball.tag = "dragonbull";
		Box(ball, PICKUP, 0.6f, 0.6f, true);
		ball.AddComponent<dragonball>();

		// Thrown weapons: they land on BACKGROUNDS.
		Debris(Prefab("grenade", 4), 0.3f, 0.3f).AddComponent<Grenade>();
		Debris(Prefab("iceBomb", 3), 0.3f, 0.3f).AddComponent<iceBomb>();
		Debris(Prefab("fireBomb", 3), 0.3f, 0.3f).AddComponent<fireBomb>();
		Debris(Prefab("fireDrum", 3), 0.5f, 0.6f).AddComponent<fireBomb>().isFireDrum = true;
	}

	// An enemy: tagged "enemy", a solid box for bullets, its sprite Animator on a child.
	static GameObject EnemyObject(string name, GameObject holder, float life, float speed)
	{
		var go = holder == prefabs ? Prefab(name, 12) : Make(name);
		go.tag = "enemy";
		go.transform.localPosition = new Vector3(14, -2, 0);
		Box(go, ENEMY, 1, 2.4f, false);
		Body(go, 0, true);
		bool motor = name == "enemyMotor";
		var body = motor ? Make("motor", go) : go;
		var sprite = Make("sprite", body);
		sprite.AddComponent<SpriteRenderer>();
		var anim = sprite.AddComponent<Animator>();
		string[] states;
		switch (name)
		{
			case "enemyKiller": states = new[] { "killerWalk", "killerDead", "killerAttack" }; break;
			case "enemyThief": states = new[] { "thiefWalk", "thiefDead", "thiefAttak" }; break;
			case "enemyAdict": states = new[] { "adictWalk", "adictDead", "adictAttack" }; break;
			case "enemyMato": states = new[] { "matobato", "matobatoDead", "matobatoAttack" }; break;
			case "enemyMotor": states = new[] { "manMotor", "motorDead", "motorAttack" }; break;
			default: states = new[] { "bigBossWalk", "bossDead", "bigBossAttack" }; break;
		}
		anim.AddState(states[0], 0.6f, true);
		anim.AddState(states[1], 0.6f, false);
		anim.AddState(states[2], 0.5f, false);
		anim.AddState("idle", 0.6f, true);
		var e = go.AddComponent<Enemy>();
		e.mySpriteAnimation = anim;
		e.life = life;
		e.speed = speed;
		e.kindOfEnemy = name;
		e.headPnt = Make("headPnt", go, 0, 1);
		e.sliceCutUpPnt = Make("sliceCutUpPnt", go, 0, 0.6f);
		e.sliceCutDownPnt = Make("sliceCutDownPnt", go, 0, -0.6f);
		e.motorSprite = new Enemy.MotorSprite();
		Fill(e.motorSprite, body, true);
		Fill(e, go, false);
		return go;
	}

	static GameObject Pickup(string tag, float y)
	{
		var go = Off(Make(tag, null, 10, y));
		go.tag = tag;
		Box(go, PICKUP, 0.8f, 0.8f, true);
		return go;
	}

	static GameObject WeaponObject(string name, GameObject parent) => Off(Make(name, parent, 0.6f, 0.4f));

	static Animator WeaponAnimator(string name, GameObject hero, string state, float length, bool loop, params (float, string)[] events)
	{
		var a = WeaponObject(name, hero).AddComponent<Animator>();
		a.AddState(state, length, loop, events);
		return a;
	}

	// ---- small makers ----

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Off(GameObject go) { go.SetActive(false); return go; }

	static GameObject Screen(string name, bool on)
	{
		var go = Make(name, ui);
		go.SetActive(on);
		screens.Add(go);
		return go;
	}

	// A button the player may press now and then (shown by `screen` when on and grown above scale 0).
	static GameObject Button(string name, GameObject parent)
	{
		var go = Off(Make(name, parent));
		buttons.Add(go);
		return go;
	}

	static Text Label(string name, GameObject parent) => Graphic<Text>(name, parent);

	static T Graphic<T>(string name, GameObject parent) where T : Component
	{
		var c = Make(name, parent).AddComponent<T>();
		if (c is Text t) texts.Add(t);
		return c;
	}

	static BoxCollider2D Box(GameObject go, int layer, float w, float h, bool trigger, float ox = 0, float oy = 0)
	{
		go.layer = layer;
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.offset = new Vector2(ox, oy);
		box.isTrigger = trigger;
		return box;
	}

	static Rigidbody2D Body(GameObject go, float gravity, bool kinematic, float mass = 1)
	{
		var rb = go.AddComponent<Rigidbody2D>();
		rb.gravityScale = gravity;
		rb.isKinematic = kinematic;
		rb.mass = mass;
		return rb;
	}

	static GameObject Prefab(string name, int count)
	{
		var go = Make(name, prefabs);
		poolPrefabs.Add(go);
		poolCounts.Add(count);
		return go;
	}

	static GameObject PoolPrefab(string name) => poolPrefabs.Find(p => p.name == name);

	// Falls and lands on the ground.
	static GameObject Debris(GameObject go, float w, float h)
	{
		Box(go, DEBRIS, w, h, false);
		Body(go, 1, false, 2);
		return go;
	}

	// A shot: hits enemies only.
	static GameObject Shot(GameObject go, float w, bool physics)
	{
		// mass 2: a pushed bullet moves 0.66 a step, less than an enemy is wide
		Box(go, BULLET, w, 0.1f, false);
		Body(go, 0, !physics, 2);
		return go;
	}

	// A one-shot clip that hands the object back to the pool when it ends.
	static GameObject Clip(GameObject go, string state, float length)
	{
		go.AddComponent<Animator>().AddState(state, length, false, (length, "balikSaPool"));
		return go;
	}

	static T Set<T>(this T c, Action<T> set) { set(c); return c; }

	// Unity's loader leaves no serialized field empty: every still-null reference field gets a
	// blank placeholder named after the field (GameObjects off unless `on`, under `parent`),
	// clips get a blank clip, nested [Serializable] objects are made and filled, arrays/lists are
	// empty, strings "".
	public static void Fill(object target, GameObject parent, bool on)
	{
		for (var t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				if (f.GetValue(target) != null) continue;
				var ft = f.FieldType;
				object v = null;
				if (ft == typeof(string)) v = "";
				else if (ft == typeof(GameObject)) { var go = Make(f.Name, parent); go.SetActive(on); v = go; }
				else if (ft == typeof(Transform)) v = Make(f.Name, parent).transform;
				else if (ft == typeof(Text) || ft == typeof(Image) || ft == typeof(SpriteRenderer) || ft == typeof(Animator))
				{
					var go = Make(f.Name, parent);
					v = go.AddComponent(ft);
					if (v is Text text) texts.Add(text);
				}
				else if (ft == typeof(AudioClip)) v = new AudioClip(f.Name);
				else if (ft == typeof(AudioClip[])) v = new[] { new AudioClip(f.Name + "1"), new AudioClip(f.Name + "2"), new AudioClip(f.Name + "3") };
				else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
				else if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(UnityEngine.Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft))
				{
					v = Activator.CreateInstance(ft);
					Fill(v, parent, on);
				}
				if (v != null) f.SetValue(target, v);
			}
	}
}
