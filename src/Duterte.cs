/*
 * Drives the player character: sideways movement clamped to a range, shoot and walk animations
 * that depend on the equipped weapon, pickups by trigger tag, and a powered-up mode whose meter is
 * GameVars.instance.magazine divided by the equipped shop entry's magazine.
 * setWeaponPropertiesAndEquipWpn copies one ShopManager.guns entry into shared GameVars fields,
 * and the shooting and walking methods then read those fields. Charging is spread across calls:
 * CHARGE_SUPER_SAYAN starts it, FixedUpdate advances it and finishes with TransformToSayan3, and
 * STOP_CHARGE_SUPER_SAYAN cancels it only before the glow point. Timed steps use Invoke and
 * InvokeRepeating with method names as strings, so renaming those methods silently breaks them.
 */
using UnityEngine;


public class Duterte : MonoBehaviour {
	public Animator mySpriteAnimation;
	public float moveSpeed;
	public bool movingForward, movingBackward;
	public bool isGrenade;
	public bool isDead;
	public bool isWalking;
	public GameObject sayanChargingHair;
	public GameObject buttonChargeToSayan3;
	public GameObject sayan3chargeTutorial;
	public Animator handgunAnimator, rifleLowAnimator, rifleHighAnimator, bombAnimator, oneShootAnimator, emptyAnimator;
	public GameObject lightningEffect;
	public UnityEngine.UI.Image sayanMeter;
	public AudioClip kamehameWaveSound, windSliceSound, rapidWaveSound;
	public GameObject chargingSoundLoop;
	public GameObject earthQuackSoundLoop;
	public AudioClip finalTransformationSound;
	public AudioClip windSlice2sound;
	public GameObject slicerWindCutAnimation;

	public GameObject warnPressYellowButtonFirst;
	public GameObject circleGlow;

	public GameObject salitaNiDuterteSayan3;
	public bool napakitaNaAngSuperSaiyang3;

	public GameObject auraPower1;
	/// <summary>
	/// Left bound for x, set in reset per platform (-1.09 on iOS, -1.55 otherwise); FixedUpdate
	/// clamps the position to it.
	/// </summary>
	public float MAX_LESSTHAN_X;

	public bool canShootHandgun;

	public GameObject waveCirc;
	public GameObject waveLong;
	public GameObject waveHead;
	public GameObject waveContainer;
	/// <summary>
	/// Counts generateWave calls in the current burst; the 19th call ends the burst, and
	/// StopRapidWave also zeroes it.
	/// </summary>
	int genWaveCnt;

	int twoShotsNaAngRapidWave;
	/// <summary>
	/// When true, a shot with the main handgun hides the walking weapon sprite; playShootAnimation
	/// only reads this.
	/// </summary>
	public bool shootingHandgunOrigIsOnTheFirstFrame = true;
	/// <summary>
	/// Only "rapidWave" and "slice" are acted on; Reverse_sayan3_attackStyle toggles between them
	/// and sets the matching fire animation.
	/// </summary>
	public string is_sayan3_attack_state = "rapidWave";

	public bool is_charging_superSayan;

	public GameObject notEnoughEneryToCharge;
	/// <summary>
	/// True between fireGunDown and fireGunUp; while set, FixedUpdate does not move the character,
	/// and during a boss fight or help call movement input is ignored.
	/// </summary>
	bool isMouseDown;
	/// <summary>
	/// Set once charging passes 0.72; it keeps FixedUpdate advancing the charge and makes
	/// STOP_CHARGE_SUPER_SAYAN return early, so releasing after that point no longer cancels the
	/// transformation.
	/// </summary>
	bool isDoneTransformToSayan3;
	/// <summary>
	/// Index into ShopManager.instance.guns of the equipped weapon; setWeaponPropertiesAndEquipWpn
	/// sets it, and the meter, damage and death code read it.
	/// </summary>
	int kindIndex;
	public bool isHavingKameHameWave;
	public bool isHavingRapidWave;
	/// <summary>
	/// Charge progress from 0 to 1, raised by 0.003 each FixedUpdate step: the glow starts at 0.72
	/// (about 240 steps) and the transformation happens at 1 (about 334 steps).
	/// </summary>
	float chargingSayanMeterVal;
	void Start () {
		mySpriteAnimation.Play("shootHandgun");
		// Restores the per-save flag written by TransformToSayan3; TransformToSuperSayan1 uses it
		// to hide the charge tutorial.
		if(PlayerPrefs.GetInt(GameVars.instance.saveFileName + "napakitaNaAngSuperSaiyang3") == 1)
		{
			napakitaNaAngSuperSaiyang3 = true;
		}
	}

	public void duterteVoice()
	{
		// A paused game stays silent.
		if(Manager.instance.gameIsPaused)
		{
			return;
		}
		SoundSystem.instance.playRandomDuterteSound(false);
	}

	/// <summary>
	/// Returns the character to its starting state for a new run: position (-1, -2.2), handgun
	/// equipped, no motion, no charge or wave flags, and a fresh bonus-weapon timer.
	/// </summary>
	public void reset()
	{
		movingForward = false;
		movingBackward = false;
		GameVars.instance.isUsingMainHandgun = true;
		GameVars.instance.isWeaponBomb = false;
		isDead = false;
		isWalking = true;
		isMouseDown = false;
		lorravelTools.setGameObjectY(this.gameObject, -2.2f);
		lorravelTools.setGameObjectX(this.gameObject, -1);
		is_charging_superSayan = false;
		twoShotsNaAngRapidWave = 0;

		isDoneTransformToSayan3 = false;

		if(Manager.instance.IS_IOS)
		{
			MAX_LESSTHAN_X = -1.09f;
		}
		else
		{
			MAX_LESSTHAN_X = -1.55f;
		}

		is_sayan3_attack_state  = "rapidWave";
		lightningEffect.SetActive(false);
		// Equipping index 0 rewrites every weapon-related GameVars field, so it must come before
		// playWalkDefaultAnim reads duterteWalkAnimationName below.
		setWeaponPropertiesAndEquipWpn(0);//handgun
		// Cancelled first so a timer left from the previous run cannot fire alongside the new one.
		CancelInvoke("genAnotherBonusWeapon");

		// After at least one game over, the first bonus weapon arrives after a random delay from
		// randomDecimal(1, 12); otherwise it waits a fixed 15 seconds.
		if(GameVars.gameOverCount >= 1)
		{
			Invoke("genAnotherBonusWeapon", lorravelTools.randomDecimal(1, 12));
		}
		else
		{
			Invoke("genAnotherBonusWeapon", 15 );
		}

		buttonChargeToSayan3.SetActive(false);
		playWalkDefaultAnim();
		CancelInvoke("resetDpaTapsWave");
		isHavingKameHameWave  = false;
		isHavingRapidWave = false;
		// Before the showcase flag is set and while shop entry 27 is locked, the character is
		// forced into the powered mode 0.05 s after reset; fireGunDown uses the same test to block
		// firing and show the tutorial.
		if(!GameVars.instance.naShowcaseNaAngSayan3  && ! ShopManager.instance.guns[ 27].isUnlocked)
		{
			Invoke("TransformToSuperSayan1", 0.05f);
		}

	}
	public void cancelGenBonusWeapon()
	{
		CancelInvoke("genAnotherBonusWeapon");
	}

	public void genAnotherBonusWeapon()
	{
		GameVars.instance.genAnotherBonusWeapon();
	}

	public void OnEnable()
	{

	}

	/// <summary>
	/// Hides the firing weapon animator; the walking weapon sprite returns only when no energy wave
	/// is active.
	/// </summary>
	public void resetWalkAnimationForWeapon()
	{
		GameVars.instance.weaponAnimator.gameObject.SetActive(false);
		if(!isHavingKameHameWave)
		{
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
		}
	}

	public void playWalkAnimation()
	{
		if(isDead)
		{
			return;
		}
		resetWalkAnimationForWeapon();
		// With a wave active and a boss present, the walk pose is deferred: the wave's end is
		// pushed to 1.55 s from now and this call stops here.
		if(isHavingKameHameWave && !GameVars.instance.bigBossNotOnScene)
		{
			CancelInvoke("deactiavateWave");
			Invoke("deactiavateWave", 1.55f);
			return;
		}
		if(GameVars.instance.BIG_BOSS_IS_ON ||GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			if(!movingForward && !movingBackward)
			{
				playStandingIdleAnim();
				canShootHandgun = true;
			}
			else
			{
				playWalkDefaultAnim();
			}
		}
		else
		{
			playWalkDefaultAnim();
		}

		// This test is true unless the boss and the help call are both active, so ground movement
		// resumes in every other case.
		if(!GameVars.instance.BIG_BOSS_IS_ON || !GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			GameVars.instance.stopGroundSpeed = false;
		}
		isWalking = true;
	}

	/// <summary>
	/// The fill is the remaining magazine over the shop entry's full magazine; for example, 50 of
	/// 100 gives 0.5. At zero or below, the powered mode ends.
	/// </summary>
	public void updateSayanMeter()
	{
		float _val;
		float _magCurrent = GameVars.instance.magazine;
		float _magOrig = ShopManager.instance.guns[kindIndex].magazine;
		_val = _magCurrent /_magOrig ;
		sayanMeter.fillAmount = _val;

		if(_val <= 0)
		{
			SUPER_SAYAN_END();
		}
		

	}

	/// <summary>
	/// Leaves the powered mode: hides the meter UI, clears both mode flags, stops any rapid-wave
	/// burst and schedules the next bonus weapon.
	/// </summary>
	public void SUPER_SAYAN_END()
	{
		Manager.instance.dragonBallStats.uiMeter.SetActive(false);
		GameVars.instance.generate3DragonBall(true);

		// In a boss fight the next bonus weapon comes after 1 s; otherwise it comes after a random
		// delay from randomDecimal(15, 33).
		if(GameVars.instance.BIG_BOSS_IS_ON)
		{
			Invoke("genAnotherBonusWeapon",1f);
		}
		else
		{
			Invoke("genAnotherBonusWeapon", lorravelTools.randomDecimal(15,33));
		}


		GameVars.instance.IS_SUPER_SAYAN = false;
		GameVars.instance.IS_SUPER_SAYAN_3 = false;
		StopRapidWave();
		buttonChargeToSayan3.SetActive(false);
		print("SUPER SAYAN END");

	}

	public void playStandingIdleAnim()
	{
		if(isDead)
		{
			return;
		}
		// With IS_SUPER_SAYAN_3, the flying pose is kept unless a rapid-wave burst is playing; the
		// lower mode shows its idle with lightning; without the mode, the plain idle plays.
		if(GameVars.instance.IS_SUPER_SAYAN)
		{

			if(GameVars.instance.IS_SUPER_SAYAN_3)
			{
				if(!isHavingRapidWave)
				{
					mySpriteAnimation.Play("saiyan3fly");
				}
			}
			else
			{
				mySpriteAnimation.Play("idleGoku");
				lightningEffect.SetActive(true);
			}
		}
		else
		{
			mySpriteAnimation.Play("standingIdle");
		}

		if(GameVars.instance.wpnWalkSprite && !GameVars.instance.IS_SUPER_SAYAN && !isHavingKameHameWave)
		{
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
		}
	}

	public void playWalkDefaultAnim()
	{

		// During a boss fight in IS_SUPER_SAYAN_3 mode, the current pose is left as it is.
		if(GameVars.instance.IS_SUPER_SAYAN_3 && GameVars.instance.BIG_BOSS_IS_ON)
		{
			return;
		}
		// Plays whichever walk animation the last equip or TransformToSayan3 stored.
		mySpriteAnimation.Play(GameVars.instance.duterteWalkAnimationName );
		lightningEffect.SetActive(false);

		if(GameVars.instance.isUsingMainHandgun)
		{
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Chooses the fire pose from the shared weapon flags. Handguns animate either the character or
	/// the separate weapon animator. Other weapons play the stored fire animation and, in powered
	/// mode, launch the attack that matches the mode and the attack state.
	/// </summary>
	public void playShootAnimation()
	{
		if(GameVars.instance.isHandgun)
		{
			if(GameVars.instance.isUsingMainHandgun)
			{
				mySpriteAnimation.Play("shootHandgunOrig");
				if(shootingHandgunOrigIsOnTheFirstFrame)
				{
					GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
				}
			}
			else
			{
				GameVars.instance.weaponAnimator.gameObject.SetActive(true);
				GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
				// Starting from normalized time 0 replays the shot on every press, even when the
				// same state is already playing.
				mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName, -1, 0.0f);
				GameVars.instance.weaponAnimator.Play(  "handgunsAnim",-1, 0.0f);

			}

			if(GameVars.instance.isUsingMainHandgun)
			{
				// Main handgun damage is read here on each shot, because
				// setWeaponPropertiesAndEquipWpn skips damage for it.
				GameVars.instance.weaponDamage = ShopManager.instance.guns[kindIndex].damage;
			}


		}
		else
		{
			mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName);
			GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);

			if(GameVars.instance.IS_SUPER_SAYAN)
			{
				if(GameVars.instance.IS_SUPER_SAYAN_3)
				{
					// Any attack state other than the two known strings fires nothing.
					if( is_sayan3_attack_state == "rapidWave" )
					{
						RAPID_WAVE_ATTACK();
					}
					else if( is_sayan3_attack_state == "slice" )
					{
						SLICE_ATTACK();
					}
				}
				else
				{
					KAME_HAME_WAVE();
				}
			}
			else
			{
				GameVars.instance.weaponAnimator.gameObject.SetActive(true);
			}
		}
		// Holds the ground still while firing; Update clears this each frame only while isWalking
		// is true, and fireGunDown sets isWalking to false first.
		GameVars.instance.stopGroundSpeed = true;

	}

	public void RAPID_WAVE_ATTACK()
	{
		// A tap while a burst runs is ignored, so a second repeat never stacks under the same name.
		if(isHavingRapidWave)
		{
			return;
		}
		isHavingRapidWave = true;
		// Starts at 0 s and repeats every 0.15 s until generateWave cancels it or StopRapidWave is
		// called.
		InvokeRepeating("generateWave", 0f ,0.15f);
	}

	public void StopRapidWave()
	{
		// Can be called when no burst is running; it then just zeroes the counter and the flag.
		genWaveCnt = 0;
		CancelInvoke("generateWave");

		isHavingRapidWave = false;
	}


	/// <summary>
	/// Each tick of a burst costs 4 meter points and spawns one pooled "rapidWave" object. The 19th
	/// call cancels the repeat and flips the attack style to slice, but it still fires its own
	/// wave, so a full burst is 19 waves costing 76 points over about 2.7 s.
	/// </summary>
	public void generateWave()
	{
		genWaveCnt ++;
		if( genWaveCnt >= 19 )
		{
			isHavingRapidWave = false;
			playWalkAnimation();
			CancelInvoke("generateWave");
			genWaveCnt = 0;
			Reverse_sayan3_attackStyle();
		}
		// If this drains the meter, updateSayanMeter ends the mode and StopRapidWave cancels the
		// repeat, but this call still spawns its wave and plays its sounds.
		minusSayanMeter(4);
		ObjectPool.instance.GetObjectForType("rapidWave", true, Vector2.zero, 1, true, false,"none");

		SoundSystem.instance.playAudioClip(rapidWaveSound, 1.5f, false);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.gokuAngry, 1f, false);

	}
	public void playWindSliceAnimation(){

		// Switching off and then on restarts the slash object's animation; the slash is placed 6.4
		// units to the right of the character and costs 60 meter points.
		slicerWindCutAnimation.SetActive(false);
		slicerWindCutAnimation.SetActive(true);
		lorravelTools.setGameObjectX(slicerWindCutAnimation, transform.position.x + 6.4f);
		minusSayanMeter(60);

		// Without SUPER_SAYANG3_IS_UNLOCK, a single slice ends the mode and re-equips the handgun,
		// and a message object appears 1.75 s later.
		if(!GameVars.instance.SUPER_SAYANG3_IS_UNLOCK)
		{
			tanggalinAngSuperSayan3();

		}
	}

	void tanggalinAngSuperSayan3()
	{
		playWalkAnimation();
		GameVars.instance.duterte.equipedHandGun();
		SUPER_SAYAN_END();
		tutorial1st.instance.checkIf1stTutorial();
		Invoke("magsalita", 1.75f);
	}

	void magsalita()
	{
		salitaNiDuterteSayan3.SetActive(true);
	}

	void minusSayanMeter(int val)
	{
		// Meter changes go through GameVars.instance.magazine, so the fill and the end check in
		// updateSayanMeter stay in step.
		GameVars.instance.magazine -= val;
		updateSayanMeter();
	}

	void addSayanMeter(int val)
	{
		GameVars.instance.magazine += val;
		updateSayanMeter();
	}

	public void SLICE_ATTACK()
	{
		SoundSystem.instance.playAudioClip(windSliceSound, 0.7f, false);
		SoundSystem.instance.playAudioClip(windSlice2sound, 1f, false);
		// After the two slice sounds, the next shot switches back to rapid wave.
		Reverse_sayan3_attackStyle();
	}

	public void Reverse_sayan3_attackStyle()
	{
		// Each branch also sets the fire animation that playShootAnimation plays next; any other
		// state value is left unchanged.
		if( is_sayan3_attack_state == "rapidWave" )
		{
			is_sayan3_attack_state = "slice";
			GameVars.instance.duterteFireAnimationName = "saiyan3Slice";
		}
		else if( is_sayan3_attack_state == "slice" )
		{
			is_sayan3_attack_state = "rapidWave";
			GameVars.instance.duterteFireAnimationName = "rapidwave";
		}

	}

	public void CHARGE_SUPER_SAYAN()
	{
		// Charging needs the lower powered mode, no upgrade yet and no active wave, plus at least
		// 33 meter points, which are spent at once; TransformToSayan3 adds 33 back later.
		if(!GameVars.instance.IS_SUPER_SAYAN || GameVars.instance.IS_SUPER_SAYAN_3 || isHavingKameHameWave)
		{
			return;
		}

		if(GameVars.instance.magazine < 33)
		{
			notEnoughEneryToCharge.SetActive(true);
			print("CANNOT CHARGE TO LOW ENERGY");
			return;
		}



		isDoneTransformToSayan3 = false;
		// Switching off and then on restarts the hair effect from its first frame.
		sayanChargingHair.gameObject.SetActive(false);
		sayanChargingHair.gameObject.SetActive(true);

		mySpriteAnimation.Play("sayancharge");
		isWalking = false;
		GameVars.instance.stopGroundSpeed = true;
		print("CHARGING SUPERSAIAYAN...");
		GameVars.instance.DimBackground();
		lightningEffect.SetActive(true);




		is_charging_superSayan = true;
		chargingSayanMeterVal = 0;
		minusSayanMeter(33);

		chargingSoundLoop.SetActive(true);
		earthQuackSoundLoop.SetActive(true);

		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundGokuTransform , 0.77f, false);
		VibrateGameObj.instance.TurnOnShake();

	}

	public void STOP_CHARGE_SUPER_SAYAN()
	{
		// Cancels a charge in progress; after the glow point (isDoneTransformToSayan3) or on death
		// it returns early, so the charge still completes. The 33 points spent are not returned.
		if(!GameVars.instance.IS_SUPER_SAYAN ||GameVars.instance.IS_SUPER_SAYAN_3 || isDoneTransformToSayan3 || isDead || isHavingKameHameWave)
		{
			return;
		}
		sayanChargingHair.gameObject.SetActive(false);

		if(GameVars.instance.BIG_BOSS_IS_ON || GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			mySpriteAnimation.Play("idleGoku");
		}
		else
		{
			mySpriteAnimation.Play("gokuWalk");
		}

		GameVars.instance.stopGroundSpeed = false;
		GameVars.instance.hideDimBackground();
		lightningEffect.SetActive(false);
		is_charging_superSayan = false;
		chargingSayanMeterVal = 0;
		VibrateGameObj.instance.TurnOffShake();
		chargingSoundLoop.SetActive(false);
		earthQuackSoundLoop.SetActive(false);
		GameVars.instance.getBackToWalkDuterte();
	}

	/// <summary>
	/// Clears the charge visuals, sound and flags once FixedUpdate reaches a full charge; unlike
	/// STOP_CHARGE_SUPER_SAYAN, it also clears isDoneTransformToSayan3, which ends the charge block
	/// in FixedUpdate.
	/// </summary>
	public void StopSuperSayanKcSuperSayan3Na()
	{
		sayanChargingHair.gameObject.SetActive(false);
		mySpriteAnimation.Play("gokuWalk");

		GameVars.instance.stopGroundSpeed = false;
		GameVars.instance.hideDimBackground();
		lightningEffect.SetActive(false);
		is_charging_superSayan = false;
		chargingSayanMeterVal = 0;
		isDoneTransformToSayan3 = false;
		VibrateGameObj.instance.TurnOffShake();
		chargingSoundLoop.SetActive(false);
		earthQuackSoundLoop.SetActive(false);
	}

	/// <summary>
	/// The same cleanup, without changing the animation or the ground speed.
	/// </summary>
	public void StopSuperSayanChargeForCleaning()
	{
		sayanChargingHair.gameObject.SetActive(false);
		GameVars.instance.hideDimBackground();
		lightningEffect.SetActive(false);
		is_charging_superSayan = false;
		chargingSayanMeterVal = 0;
		VibrateGameObj.instance.TurnOffShake();
		chargingSoundLoop.SetActive(false);
		earthQuackSoundLoop.SetActive(false);
	}

	public void playShootFrame1Animation()
	{
		GameVars.instance.wpnWalkSprite.gameObject.SetActive(false);
		GameVars.instance.weaponAnimator.gameObject.SetActive(true);
		mySpriteAnimation.Play(GameVars.instance.duterteFireAnimationName, -1, 0.0f);
		GameVars.instance.stopGroundSpeed = true;
	}

	public void moveForward()
	{
		if(isDead||isHavingKameHameWave || is_charging_superSayan)
		{
			return;
		}
		// During a boss fight or help call, movement presses are ignored while fire is held.
		if( (GameVars.instance.BIG_BOSS_IS_ON && isMouseDown )||( GameVars.instance.HELP_CALL_IS_ATTACKING && isMouseDown) )
		{
			return;
		}
		if(GameVars.instance.BIG_BOSS_IS_ON || GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			playWalkDefaultAnim();
		}
		movingForward = true;

	}
	public void moveBackward()
	{
		if(isDead||isHavingKameHameWave || is_charging_superSayan)
		{
			return;
		}
		if( (GameVars.instance.BIG_BOSS_IS_ON && isMouseDown )||( GameVars.instance.HELP_CALL_IS_ATTACKING && isMouseDown) )
		{
			return;
		}
		if( (GameVars.instance.BIG_BOSS_IS_ON && !isMouseDown )||( GameVars.instance.HELP_CALL_IS_ATTACKING && !isMouseDown) )
		{
			playWalkDefaultAnim();
		}
		movingBackward = true;
	}
	public void gotoStop()
	{
		// Held fire during a boss fight or help call also keeps the current direction flags.
		if( (GameVars.instance.BIG_BOSS_IS_ON && isMouseDown )||( GameVars.instance.HELP_CALL_IS_ATTACKING && isMouseDown) )
		{
			return;
		}
		movingForward = false;
		movingBackward = false;

		if(GameVars.instance.BIG_BOSS_IS_ON || GameVars.instance.HELP_CALL_IS_ATTACKING)
		{
			playStandingIdleAnim();
		}
	}

	public void equipedHandGun()
	{
		// The main handgun is already held, so there is nothing to re-equip and no sound plays.
		if(GameVars.instance.isUsingMainHandgun)
		{
			return;
		}
		setWeaponPropertiesAndEquipWpn(0);//handgun
		SoundSystem.instance.playAudioClip(SoundSystem.instance.getWeapon, 1f, false);
		playWalkAnimation();
	}

	public void fireGunUp()
	{
		// Cleared before any guard so that movement resumes even when the character is dead or
		// busy.
		isMouseDown= false;
		if(isDead)
		{
			return;
		}
		if(isHavingKameHameWave ||GameVars.instance.duterte.is_charging_superSayan) 
		{
			return;
		}
		if(GameVars.instance.IS_SUPER_SAYAN_3)
		{
			return;
		}
		// Automatic single-shot weapons return to walking after a 0.18 s delay instead of at once.
		if(GameVars.instance.isAutomaticRifle && GameVars.instance.isOneShoot)
		{
			forAutoShougunButtonUp();
			return;
		}


		// Handguns, bombs and non-automatic single-shot weapons keep their fire pose on release.
		if(GameVars.instance.isHandgun ||
		   GameVars.instance.isWeaponBomb ||
		   (GameVars.instance.isOneShoot && !GameVars.instance.isAutomaticRifle)	)
		{
			return;
		}




		playWalkAnimation();

	}

	public void forAutoShougunButtonUp()
	{
		// Cancelling first means repeated releases keep only the latest 0.18 s timer.
		CancelInvoke("playWalkAnimation");
		Invoke("playWalkAnimation", 0.18f);
	}

	public void fireGunDown()
	{
		if(!GameVars.instance.naShowcaseNaAngSayan3 && ! ShopManager.instance.guns[ 27].isUnlocked)
		{
			sayan3chargeTutorial.SetActive(true);
			warnPressYellowButtonFirst.SetActive(true);
			return;
		}

		// Firing is ignored while charging, and isMouseDown stays unset, so movement is not
		// blocked.
		if(GameVars.instance.duterte.is_charging_superSayan)
		{
			return;
		}
		isMouseDown = true;
		if(isDead)
		{
			return;
		}
		isWalking = false;




		playShootAnimation();
	}

	public void gotoAnimationDead()
	{
		// The isDead guard makes this run once; any charge is stopped first, because
		// STOP_CHARGE_SUPER_SAYAN returns early once isDead is set.
		if(isDead)
		{
			return;
		}
		STOP_CHARGE_SUPER_SAYAN();
		isWalking = false;
		mySpriteAnimation.Play("duterteDead");
		GameVars.instance.stopGroundSpeed = true;
		isDead = true;

		ShopManager.instance.guns[kindIndex].weaponSprite.SetActive(false);
		ShopManager.instance.guns[kindIndex].wpnWalkSprite.SetActive(false);

		// Game over follows 1.2 s later, which leaves time for the death animation.
		Invoke("callGameOver",1.2f);
	}

	void callGameOver()
	{
		GameVars.instance.callGameOver();
	}

	void OnTriggerEnter2D (Collider2D collision)
	{
		if(isDead)
		{
			return;
		}

	
		// Each tag is checked on its own, so a collider that matches none is ignored.
		if(collision.gameObject.tag == "bonusWeapon")
		{
			collision.gameObject.GetComponent<BonusItem>().equipWeapon();
		}

		if(collision.gameObject.tag == "bonusBato")
		{
			Manager.instance.buttonBatoDelarosa.SetActive(true);
			Manager.instance.bonusBato.GetComponent<BonusHelpcall>().balikSaPool();
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
		}
		
		if(collision.gameObject.tag == "bonusMiriam")
		{
			tutorial1st.instance.setActiveTutorialArrow();
			Manager.instance.buttonMiriamJutsu.SetActive(true);
			Manager.instance.bonusMiriam.GetComponent<BonusHelpcall>().balikSaPool();
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
		}
		
		if(collision.gameObject.tag == "bonusCayatano")
		{
			Manager.instance.buttonCayatano.SetActive(true);
			Manager.instance.bonusCayatano.GetComponent<BonusHelpcall>().balikSaPool();
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundBonusGet, 1f, false);
		}
		
		if(collision.gameObject.tag == "star")
		{
			collision.gameObject.GetComponent<star>().getIt();
		}
		if(collision.gameObject.tag == "dragonbull")
		{
			collision.gameObject.GetComponent<dragonball>().getIt();
			Manager.instance.updateDragonBallStat();
			// The seventh ball triggers the transformation, and TransformToSuperSayan1 resets the
			// count to 0.
			if(GameVars.instance.dragonballCount == 7)
			{
				TransformToSuperSayan1();
			}
			
		}
	}
	
	public void TransformToSuperSayan1()
	{
		// Enters the lower powered mode by equipping shop entry 27; the IS_SUPER_SAYAN flag comes
		// from that entry's data.
		Manager.instance.turnOnSuperSayan();
		GameVars.instance.duterte.setWeaponPropertiesAndEquipWpn(27);
		GameVars.instance.duterte.playWalkAnimation();
		GameVars.instance.dragonballCount = 0;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundGokuTransform ,1f, false);

		//shows first time to see Angsayan3 charging
		if(GameVars.instance.SUPER_SAYANG3_IS_UNLOCK || GameVars.instance.SUPER_SAYANG3_IS_UNLOCK || !GameVars.instance.naShowcaseNaAngSayan3)
		{
			sayan3chargeTutorial.SetActive(true);
			buttonChargeToSayan3.SetActive(true);
		}

		if(napakitaNaAngSuperSaiyang3 )
		{
			sayan3chargeTutorial.SetActive(false);
		}

		if(GameVars.instance.kakabiliLngNgSayan3 )
		{
			sayan3chargeTutorial.SetActive(true);
		}

		// Switching off and then on restarts the aura effect.
		auraPower1.SetActive(false);
		auraPower1.SetActive(true);
	}

	public void TransformToSayan3()
	{
		// Switches to IS_SUPER_SAYAN_3 with rapid wave as the first attack and the flying walk
		// pose, adds back the 33 points the charge cost, and persists the showcase and seen flags
		// under keys prefixed by saveFileName.
		is_sayan3_attack_state = "rapidWave";
		GameVars.instance.duterteFireAnimationName = "rapidwave";
		GameVars.instance.duterteWalkAnimationName = "saiyan3fly";
		GameVars.instance.IS_SUPER_SAYAN_3 = true;
		playWalkAnimation();
		addSayanMeter(33);
		buttonChargeToSayan3.SetActive(false);

		if(!GameVars.instance.naShowcaseNaAngSayan3)
		{
			GameVars.instance.naShowcaseNaAngSayan3 = true;
			PlayerPrefs.SetInt(GameVars.instance.saveFileName + "naShowcaseNaAngSayan3" , 1);
		}
		if(!napakitaNaAngSuperSaiyang3)
		{
			napakitaNaAngSuperSaiyang3 = true;
			PlayerPrefs.SetInt(GameVars.instance.saveFileName + "napakitaNaAngSuperSaiyang3" , 1);
		}
		GameVars.instance.kakabiliLngNgSayan3 = false;
		GameVars.instance.canDuterteVoice = true;
		SoundSystem.instance.playRandomDuterteSound(false);
		GameVars.instance.getBackToWalkDuterte();
	}

	public void BigGlowTransform()
	{
		lorravelTools.tweenScale(circleGlow, 2.5f,62,62, 0, "circ",false); 
		lorravelTools.tweenScale(circleGlow, 0.55f,0,0, 2.75f, "circ",true); 
	}



	public void setWeaponPropertiesAndEquipWpn(int weaponNumKind)
	{
		// Copies shop entry weaponNumKind into the shared GameVars fields that the shooting,
		// walking and UI code read; the index must be valid for ShopManager.instance.guns.
		GameVars.instance.weaponKind = weaponNumKind;
		kindIndex = weaponNumKind;



		// The main handgun keeps the previous weaponDamage here; playShootAnimation sets it per
		// shot.
		if(!ShopManager.instance.guns[kindIndex].isMainHandgun)
		{
			GameVars.instance.weaponDamage = ShopManager.instance.guns[kindIndex].damage;
		}
		GameVars.instance.magazine = ShopManager.instance.guns[kindIndex].magazine;
		GameVars.instance.blowBackBulletStrength= ShopManager.instance.guns[kindIndex].blowBackBulletStrength;
		GameVars.instance.isWeaponBomb = ShopManager.instance.guns[kindIndex].isBomb;
		GameVars.instance.isInfiniteMagazine = ShopManager.instance.guns[kindIndex].isInfinitMagazing;
		GameVars.instance.isUsingMainHandgun = ShopManager.instance.guns[kindIndex].isMainHandgun;
		GameVars.instance.weaponSounds = ShopManager.instance.guns[kindIndex].weaponSounds;
		GameVars.instance.bombPrefab = ShopManager.instance.guns[kindIndex].bombPrefab;
		GameVars.instance.weaponPointCap = ShopManager.instance.guns[kindIndex].wpnPntCap;
		GameVars.instance.weaponPointGen = ShopManager.instance.guns[kindIndex].wpnPntGen;
		GameVars.instance.isAutomaticRifle = ShopManager.instance.guns[kindIndex].isAutomaticRifle;
		GameVars.instance.isHandgun = ShopManager.instance.guns[kindIndex].isHandgun;
		GameVars.instance.wpnWalkSprite = ShopManager.instance.guns[kindIndex].wpnWalkSprite;
		GameVars.instance.isShotgunShell = ShopManager.instance.guns[kindIndex].isShotgunShell;
		GameVars.instance.isOneShoot = ShopManager.instance.guns[kindIndex].isOneShoot;

		GameVars.instance.isBazooka = ShopManager.instance.guns[kindIndex].isBazooka;
		GameVars.instance.isSniper = ShopManager.instance.guns[kindIndex].isSniper;
		GameVars.instance.isIceGun = ShopManager.instance.guns[kindIndex].isIceGun;

		GameVars.instance.needsFewEnemy = ShopManager.instance.guns[kindIndex].needsFewEnemies;
		GameVars.instance.needHugeEnemy = ShopManager.instance.guns[kindIndex].needsHugeEnemies;

		GameVars.instance.IS_SUPER_SAYAN = ShopManager.instance.guns[kindIndex].IS_SUPER_SAYAN;

		// In a boss fight, a bomb weapon gets a single throw whatever its shop magazine is.
		if(GameVars.instance.BIG_BOSS_IS_ON)
		{
			if(GameVars.instance.isWeaponBomb)
			{
				GameVars.instance.magazine = 1;
			}
		}
		canShootHandgun  = true;
		// Maps the rating to a strength: great 40, good 185, average 360, low 610; any other value
		// keeps the previous strength.
		switch(ShopManager.instance.guns[kindIndex].accuracy.ToString())
		{
			case "great":
				GameVars.instance.accuracyStrength =40;
				break;
			case "good":
				GameVars.instance.accuracyStrength =185;
				break;
			case "average":
				GameVars.instance.accuracyStrength =360;
				break;
			case "low":
				GameVars.instance.accuracyStrength =610;
				break;
		}


		//weapon counter

		Manager.instance.uiweaponCounter.littleBullet.SetActive(false);
		Manager.instance.uiweaponCounter.rifleBullet.SetActive(false);
		Manager.instance.uiweaponCounter.shotgunBullet.SetActive(false);
		Manager.instance.uiweaponCounter.bazookaRocket.SetActive(false);
		Manager.instance.uiweaponCounter.grenade.SetActive(false);
		Manager.instance.uiweaponCounter.iceBomb.SetActive(false);
		Manager.instance.uiweaponCounter.fireBomb.SetActive(false);

		// After all seven counter icons are hidden above, only the one matching uiWeaponCounter is
		// shown; an unmatched value leaves none visible.
		switch(ShopManager.instance.guns[kindIndex].uiWeaponCounter.ToString())
		{
		case "littleBullet":
			Manager.instance.uiweaponCounter.littleBullet.SetActive(true);
			break;
		case "rifleBullet":
			Manager.instance.uiweaponCounter.rifleBullet.SetActive(true);
			break;
		case "shotgunBullet":
			Manager.instance.uiweaponCounter.shotgunBullet.SetActive(true);
			break;
		case "bazookaRocket":
			Manager.instance.uiweaponCounter.bazookaRocket.SetActive(true);
			break;
		case "grenade":
			Manager.instance.uiweaponCounter.grenade.SetActive(true);
			break;
		case "iceBomb":
			Manager.instance.uiweaponCounter.iceBomb.SetActive(true);
			break;
		case "fireBomb":
			Manager.instance.uiweaponCounter.fireBomb.SetActive(true);
			break;

		}

		handgunAnimator.gameObject.SetActive(false);
		rifleLowAnimator.gameObject.SetActive(false);
		oneShootAnimator.gameObject.SetActive(false);

		// Sets which animator fires and which character animations the fire and walk calls play;
		// an unmatched kind keeps the previous values.
		switch(ShopManager.instance.guns[kindIndex].kindOfUseWeapon.ToString())
		{
			case "handgun":
				GameVars.instance.weaponAnimator = handgunAnimator;
				GameVars.instance.weaponAnimatorName = "handgunsAnim";
				GameVars.instance.duterteFireAnimationName = "shootHandgun";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "rifleLow":
				GameVars.instance.weaponAnimator 		= rifleLowAnimator;
				GameVars.instance.weaponAnimatorName 	= "rifleBelow";
				GameVars.instance.duterteFireAnimationName = "shootUzi";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "rifleHigh":
				GameVars.instance.weaponAnimator 		= rifleLowAnimator;
				GameVars.instance.weaponAnimatorName = "rifleBelow";
				GameVars.instance.duterteFireAnimationName = "shootRifle";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "oneShoot":
				GameVars.instance.weaponAnimator 		= oneShootAnimator;
				GameVars.instance.weaponAnimatorName 	= "onshotStyle";
				GameVars.instance.duterteFireAnimationName = "oneShoot";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "bomb":
				GameVars.instance.weaponAnimator 		= bombAnimator;
				GameVars.instance.weaponAnimatorName 	= "bombGrenadeThrow";
				GameVars.instance.duterteFireAnimationName = "throwGrenade";
				GameVars.instance.duterteWalkAnimationName = "walkUzi";
				break;
			case "sayan":
				GameVars.instance.weaponAnimator 		= emptyAnimator;
				GameVars.instance.weaponAnimatorName 	= "none";
				GameVars.instance.duterteFireAnimationName = "gokuWave";
				GameVars.instance.duterteWalkAnimationName = "gokuWalk";
				break;
		}
		//turn off
		for(int i = 0; i <=  ShopManager.instance.guns.Length-1 ; i ++)
		{
			// Hides every weapon's sprites; entries without a weaponSprite are skipped.
			if( ShopManager.instance.guns[i].weaponSprite != null)
			{
				ShopManager.instance.guns[i].weaponSprite.gameObject.SetActive(false);
				ShopManager.instance.guns[i].wpnWalkSprite.SetActive(false);
			}
		}


		// In powered mode, the chosen weapon's sprites stay hidden too.
		if(!GameVars.instance.IS_SUPER_SAYAN)
		{
			ShopManager.instance.guns[kindIndex].weaponSprite.SetActive(true);
			ShopManager.instance.guns[kindIndex].wpnWalkSprite.SetActive(true);
		}
		else
		{
			ShopManager.instance.guns[kindIndex].weaponSprite.SetActive(false);
			ShopManager.instance.guns[kindIndex].wpnWalkSprite.SetActive(false);
		}
	}

	public void KAME_HAME_WAVE()
	{
		// The circle, beam and head are tweened over multiples of 0.7 s, and resetDpaTapsWave ends
		// the wave after 1.55 s unless playWalkAnimation pushes the end back; while it is active,
		// FixedUpdate drains the meter every step.
		if(isHavingKameHameWave)
		{
			return;
		}
		SoundSystem.instance.playAudioClip(SoundSystem.instance.gokuAngry , 1f, false);

		isHavingKameHameWave= true;
		waveContainer.SetActive(true);
		float tweendTime = 0.7f;

		lorravelTools.fadeAlpha(waveCirc, 0, 0,0);
		lorravelTools.setScaleXY(waveCirc, 1.55f, 1.55f);
		lorravelTools.tweenScale(waveCirc , tweendTime *0.50f, 3.23f,3.23f,0, "circ" ,true);
		lorravelTools.fadeAlpha(waveCirc, tweendTime, 1,0);


		lorravelTools.setScaleXY(waveLong, 0.33f, 1.2f);
		lorravelTools.tweenScale(waveLong , tweendTime *1.55f, 2.63f,1f,0, "circ" ,true);

		lorravelTools.setGameObjectX(waveHead,6.0f, true);
		lorravelTools.tweenPosition(waveHead , tweendTime*1.72f, 22.1f, -2.74f,0, "expo", true ,true, "none");
		lightningEffect.SetActive(true);

		SoundSystem.instance.playAudioClip(kamehameWaveSound, 1f, false);
		Invoke("resetDpaTapsWave",1.55f);
	}

	void resetDpaTapsWave()
	{
		// Cancelled so that a pending duplicate call cannot close a later wave early.
		CancelInvoke("resetDpaTapsWave");
		deactiavateWave();
	}

	public void deactiavateWave()
	{
		waveContainer.SetActive(false);
		isHavingKameHameWave= false;
		playWalkAnimation();
		// An empty meter at the end of the wave drops back to the main handgun.
		if(sayanMeter.fillAmount <= 0)
		{
			GameVars.instance.duterte.equipedHandGun();
		}
	}

	void Update()
	{
		// Walking keeps the ground moving each frame, which overrides any earlier stop request.
		if(isWalking)
		{
			GameVars.instance.stopGroundSpeed = false;
		}
	}

	void FixedUpdate(){
		
		if(isDead)
		{
			return;
		}
		// Once isDoneTransformToSayan3 is set, the charge keeps advancing even after release.
		if(is_charging_superSayan || isDoneTransformToSayan3)
		{
			chargingSayanMeterVal += 0.003f;
			if(!isDoneTransformToSayan3 && chargingSayanMeterVal >= 0.72f)
			{
				BigGlowTransform();
				SoundSystem.instance.playAudioClip(finalTransformationSound ,1f, false);

				isDoneTransformToSayan3 = true;
			}
			// StopSuperSayanKcSuperSayan3Na must run first: it zeroes the progress and clears both
			// flags so this block stops, and then TransformToSayan3 enters the new mode.
			if(chargingSayanMeterVal >= 1)
			{
				StopSuperSayanKcSuperSayan3Na();
				TransformToSayan3();
			}
		}
		// Movement pauses while fire is held.
		if(movingForward && !isMouseDown)
		{
			lorravelTools.moveGameObjectX(this.gameObject, moveSpeed);
		}
		if(movingBackward &&  !isMouseDown)
		{
			lorravelTools.moveGameObjectX(this.gameObject, -moveSpeed);
		}

		// After moving, x is clamped to the range from MAX_LESSTHAN_X to 4.5.
		if(this.gameObject.transform.position.x >= 4.5f)
		{
			lorravelTools.setGameObjectX(this.gameObject, 4.5f);
		}
		if(this.gameObject.transform.position.x <= MAX_LESSTHAN_X)
		{
			lorravelTools.setGameObjectX(this.gameObject, MAX_LESSTHAN_X);
		}

		// Ground scrolling follows forward input only.
		if(movingForward)
		{
			GameVars.instance.canMoveGround = true;
		}
		else
		{

			GameVars.instance.canMoveGround = false;
		}

		// An active energy wave drains the meter on every fixed step: 2 points with
		// SUPER_SAYANG3_IS_UNLOCK, otherwise 1.
		if(GameVars.instance.IS_SUPER_SAYAN && isHavingKameHameWave)
		{
			if(GameVars.instance.SUPER_SAYANG3_IS_UNLOCK)
			{
				minusSayanMeter(2);
			}
			else
			{
				minusSayanMeter(1);
				
			}
		}


	}
}
