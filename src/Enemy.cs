/*
 * Runs one pooled enemy, including the boss and motorcycle variants. OnEnable calls reset to
 * restore life, speed, flags, position and the shared GameVars counters, then starts the repeating
 * burn-damage and ronaldBato checks that OnDisable cancels. Each fixed step moves the enemy with
 * the shared ground scroll or, once sugod has turned it to charge, by its own speed, while Update
 * clamps its x range and raises an alert when it comes near GameVars.instance.duterte. Hits arrive
 * through OnTriggerEnter2D and minusLife and mostly end in gotoAnimationDead,
 * gotoAnimationGrenade, an immediate slice, or a freeze in setOnIce, each of which lowers counters
 * that reset raises.
 */
using UnityEngine;
using UnityEngine.UI;
using GAF.Core;

public class Enemy : MonoBehaviour {

	public Animator mySpriteAnimation;
	Transform myTransform;
	public float speed;
	/// <summary>
	/// Speed restored by unIce. reset sets it per enemy name, and setOrigSpeed copies the current
	/// speed into it 0.1 s after Start.
	/// </summary>
	public float origSpeed;

	public float life;

	public GAFMovieClip bigBossGafAnim;
	public bool isGafAnimation;
	public GameObject sliceCutUpPnt;
	public GameObject sliceCutDownPnt;
	/// <summary>
	/// Full life. Awake captures the inspector value, reset recomputes it for the boss from
	/// BIG_BOSS_LEVEL, and it is the denominator of the boss health bar.
	/// </summary>
	float origLife;

	public bool noHeadShot;
	public bool isMotorCycle;

	/// <summary>
	/// Set in gotoAnimationAttack and cleared by reset. While true, FixedUpdate skips ground
	/// movement, gotoAnimationGrenade does nothing, and gotoAnimationDead only counts the kill.
	/// </summary>
	public bool isAttacking;

	public GameObject nagranade;

	public string kindOfEnemy; //enemyAdict,enemyKiller,enemyThief

	//Animations
	string deadNameAnim;
	string attackNameAnim;
	string walkNameAnim;

	public bool isAdictEnemy;
	bool isKiller;

	public GameObject gulatGmObj;

	public bool isDead;

	Renderer myRender;
	/// <summary>
	/// Per-step value passed to GameVars.globalMoveX, rolled negative in reset. A tenth of its
	/// absolute value is also used as a small positive drift while the ground is stopped.
	/// </summary>
	float speedOnTalikod;

	public GameObject fireSelf;
	public GameObject iceSelf;

	public bool isBoss;

	/// <summary>
	/// Counts boss hits for bigbossHitBadge and is zeroed in reset.
	/// </summary>
	int bigBossHit;

	public GameObject headPnt;

	/// <summary>
	/// Pool type that genHeadShot spawns, chosen by object name in Start.
	/// </summary>
	string headName;
	public Animator deadHeadAnim;

	[System.Serializable]
	public class MotorSprite{
		public SpriteRenderer body;
		public SpriteRenderer wheel1;
		public SpriteRenderer wheel2;
		public SpriteRenderer ice;
	}

	public MotorSprite motorSprite;

	public GameObject bossLaughContainer;
	public GameObject bulletXForHit;
	public GameObject bulletXForHitFront;

	/// <summary>
	/// isGulat and cnt hold the on/off state and the call count for toggleGulat.
	/// </summary>
	bool isGulat;
	int cnt;
	/// <summary>
	/// Makes activateAlert and activateAlertBato take effect once per life. reset clears it.
	/// </summary>
	bool gatcha;
	/// <summary>
	/// Set by sugod. While true, FixedUpdate moves the enemy by its own speed and minusLife pushes
	/// it back on each hit.
	/// </summary>
	public bool sugodMgaKapatid;
	/// <summary>
	/// Guards the blast, rapidWave, laser and kameHameWave triggers so a single enemy is not blown
	/// up twice.
	/// </summary>
	bool isNaGranadaNa;

	bool isOnFire;
	public bool isOnIce;

	/// <summary>
	/// Set only by a fireBall hit. It keeps more speed in setOnFire and raises burn damage near the
	/// left of the screen in minusLifeFire.
	/// </summary>
	bool lakasFireDamageFireball;

	bool isIdle;

	/// <summary>
	/// Picks animator state names and the head pool name from the GameObject name. An unmatched
	/// name leaves them null, and the boss flag overrides the three state names afterwards.
	/// </summary>
	void Start(){


		myTransform = transform;

		switch (gameObject.name) {

		case "enemyKiller":
			walkNameAnim = "killerWalk";
			deadNameAnim = "killerDead";
			attackNameAnim = "killerAttack";
			isKiller = true;
			headName = "head_killer";
			break;
		case "enemyThief":
			walkNameAnim = "thiefWalk";
			deadNameAnim = "thiefDead";
			attackNameAnim = "thiefAttak";
			headName = "head_thief";
			break;			
		case "enemyAdict":
			walkNameAnim = "adictWalk";
			deadNameAnim = "adictDead";
			attackNameAnim = "adictAttack";
			headName = "head_drug";
			break;	
		case "enemyMato":
			walkNameAnim = "matobato";
			deadNameAnim = "matobatoDead";
			attackNameAnim = "matobatoAttack";
			headName = "head_mato";
			break;	
		case "enemyMotor":
			walkNameAnim = "manMotor";
			deadNameAnim = "motorDead";
			attackNameAnim = "motorAttack";
			headName = "none";
			break;	

		}


		if (isBoss) {
			walkNameAnim = "bigBossWalk";
			deadNameAnim = "bossDead";
			attackNameAnim = "bigBossAttack";
		}
		if (isAdictEnemy) {
			gotoAnimationIdleAdict ();
		}

		Invoke("setOrigSpeed",0.1f);

	
	}

	void setOrigSpeed(){

		origSpeed = speed;


	}

	/// <summary>
	/// reset and checkIfBatoShooting start repeating invokes on every enable. Cancelling them here
	/// keeps a reused pooled enemy from stacking extra repeats.
	/// </summary>
	public void OnDisable(){

		CancelInvoke ("minusLifeFire");
		CancelInvoke ("activateAlert");
		CancelInvoke ("checkIfLessThanXBato");

	}

	/// <summary>
	/// Runs every 0.25 s from reset but only damages while burning. For example, a fireball burn at
	/// x &lt;= 6.3 loses 4 per tick (16 per second); other burns lose 1, or 1.5 during a fire drum
	/// wave.
	/// </summary>
	void minusLifeFire(){

		if (!isOnFire || isDead || !gameObject.activeSelf || life <= 0 || GameVars.instance.isGameOver)
			return;

		if (lakasFireDamageFireball) {
			if (gameObject.transform.position.x <= 6.3f) {
				life -= 4f;
			} else {
				if (GameVars.instance.isFireDrumWave) 
					life -= 1.50f;
				else 
					life -= 1f;
			}
		} else {
			if (GameVars.instance.isFireDrumWave) 
				life -= 1.50f;
			else 
				life -= 1f;
		}

		// When burned to death, a motorcycle explodes, while other enemies play the death
		// animation only if they are not attacking.
		if (life <= 0) {

			if (isMotorCycle) {

				gotoAnimationGrenade ();
				generateExplotionForMotorDead ();

			} else {
				if (!isAttacking) {
					gotoAnimationDead (false);
				}
			}

		}

		if (isBoss) {
			updateBigBossHealth ();


		}

	}

	/// <summary>
	/// Awake runs before the first OnEnable, so reset can read origLife for non-boss enemies.
	/// </summary>
	void Awake(){

		origLife = life;
		origSpeed = speed;

	}

	/// <summary>
	/// Plays notice and angry sounds, which are random and staggered while HELP_CALL_IS_ATTACKING
	/// is set, then blinks gulatGmObj through toggleGulat every 0.15 s.
	/// </summary>
	public void gulatNow(){
		if (isDead || isBoss) {
			return;
		}

		if (GameVars.instance.HELP_CALL_IS_ATTACKING) {
			if (lorravelTools.randomInt (1, 3) != 1) {
				Invoke ("soundGulat", lorravelTools.randomDecimal (0.12f, 0.33f));
			}
			if (lorravelTools.randomInt (1, 3) != 1) {
				Invoke ("angrySound", lorravelTools.randomDecimal (0.55f, 0.77f));
			}
		} else {
			Invoke ("angrySound", 0.77f);
			SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_enemyNotice, 1f, false);
		}

		InvokeRepeating ("toggleGulat",0.15f, 0.15f);
	}

	void soundGulat(){
		SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_enemyNotice, 1f, false);
	}

	/// <summary>
	/// Plays one of two angry clips for killer, thief and addict names. Rolls that match neither
	/// case play nothing, and other names stay silent.
	/// </summary>
	public void angrySound(){
		if (isDead) {
			return;
		}
		switch (gameObject.name) {

		case "enemyKiller":
			switch (lorravelTools.randomInt (1, 2)) {

			case 1:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_killerAngry, 1f, false);
				break;

			case 2:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_killerAngry2, 1f, false);
				break;

			default:
				break;

			}
			break;
		case "enemyThief":
			switch (lorravelTools.randomInt (1, 3)) {

			case 1:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_thiefAngry, 1f, false);
				break;

			case 2:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_thiefAngry2, 1f, false);
				break;

			default:
				break;

			}
			break;
		case "enemyAdict":
			switch (lorravelTools.randomInt (1, 3)) {

			case 1:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_adictAngry, 1f, false);
				break;

			case 2:
				SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_adictAngry2, 1f, false);
				break;

			default:
				break;

			}
			break;
		}
	}

	/// <summary>
	/// Starting from cnt 0, it flips the indicator six times (on, off, on, off, on, off) and
	/// cancels itself on the sixth call, so the indicator ends hidden.
	/// </summary>
	public void toggleGulat(){
		if (isDead) {
			gulatGmObj.SetActive (false);
			return;
		}
		if (isGulat) {
			gulatGmObj.SetActive (false);
			isGulat = false;
		} else {
			gulatGmObj.SetActive (true);
			isGulat = true;
		}
		if (cnt >= 5) {
			cnt = 0;
			CancelInvoke ("toggleGulat");
		}
		cnt++;
	}

	/// <summary>
	/// reset must run before the ronaldBato check starts, because the check reads gatcha and
	/// position, which reset restores.
	/// </summary>
	void OnEnable(){

		reset ();
		checkIfBatoShooting ();
	}

	/// <summary>
	/// If the game is paused when this runs, no repeating check is started for this enable.
	/// </summary>
	public void checkIfBatoShooting(){

		if (Manager.instance.gameIsPaused) {
			return;
		}
		InvokeRepeating ("checkIfLessThanXBato", 0.25f, 0.25f);

	}

	/// <summary>
	/// Every 0.25 s while ronaldBato is attacking, it alerts this enemy. A non-boss at x &lt;= 1.12
	/// that is not frozen is pushed right by a random 0.77–1.20 while the duterte character is
	/// alive.
	/// </summary>
	void checkIfLessThanXBato(){

		if (ronaldBato.instance.batoIsAttacking) {

			activateAlertBato ();
			if (transform.position.x <= 1.12f && !isBoss) {
				if (!GameVars.instance.duterte.isDead) {
					if (!isOnIce) {
							lorravelTools.moveGameObjectX (gameObject, lorravelTools.randomDecimal (0.77f, 1.20f));
					}
				}
			}

		}

	}

	/// <summary>
	/// A far enemy (x &gt;= 11) is first pulled back to a random x between 11 and 15.5. It then
	/// charges after 0.77 s, and gatcha blocks any repeat.
	/// </summary>
	public void activateAlertBato(){

		if (isOnIce || isBoss || gatcha) {
			return;
		}
		if (gameObject.transform.position.x >= 11f) {
			lorravelTools.setGameObjectX (gameObject, lorravelTools.randomDecimal (11f, 15.50f));
		}

		Invoke ("sugod", 0.77f);
		gulatNow ();

		gatcha = true;



	}

	/// <summary>
	/// Spawns a pooled head at headPnt and may add bossStar pickups. Beyond the base roll, extra
	/// independent rolls apply at 200 and at 330 meters.
	/// </summary>
	public void genHeadShot(){
		if (noHeadShot) {
			return;
		}
		ObjectPool.instance.GetObjectForType(headName,true, new Vector2(headPnt.transform.position.x, headPnt.transform.position.y), 1, false, false, "none");

		SoundSystem.instance.playAudioClip (SoundSystem.instance.soundHeadshot, 1f, false);

		if (lorravelTools.randomInt (1, 18) == 1) {
			ObjectPool.instance.GetObjectForType ("bossStar", true, new Vector2 (headPnt.transform.position.x, headPnt.transform.position.y), 1, false, false, "none");
			if (lorravelTools.randomInt (1, 10) == 1) {
				ObjectPool.instance.GetObjectForType ("bossStar", true, new Vector2 (headPnt.transform.position.x, headPnt.transform.position.y), 1, false, false, "none");
			}
		}

		if (GameVars.instance.meters >= 200) {
			if (lorravelTools.randomInt (1, 9) == 1) {
				ObjectPool.instance.GetObjectForType ("bossStar", true, new Vector2 (headPnt.transform.position.x, headPnt.transform.position.y), 1, false, false, "none");
			}
		}
		if (GameVars.instance.meters >= 330) {
			if (lorravelTools.randomInt (1, 7) == 1) {
				ObjectPool.instance.GetObjectForType ("bossStar", true, new Vector2 (headPnt.transform.position.x, headPnt.transform.position.y), 1, false, false, "none");
			}
		}



	}

	/// <summary>
	/// The boss walks by its own speed and skips the ground scroll entirely. Other enemies may get
	/// a drift, a charge move and the ground scroll in one step.
	/// </summary>
	void FixedUpdate () {



		if (isBoss && !isDead && !isAttacking) {
			lorravelTools.moveGameObjectX (gameObject, speed);
			return;
		} else if (GameVars.instance.stopGroundSpeed && !isAdictEnemy && !sugodMgaKapatid && !isDead || GameVars.instance.BIG_BOSS_IS_ON && !isAdictEnemy && !sugodMgaKapatid && !isDead || GameVars.instance.HELP_CALL_IS_ATTACKING && !isAdictEnemy && !sugodMgaKapatid && !isDead) {
				lorravelTools.moveGameObjectX (gameObject, Mathf.Abs (speedOnTalikod * 0.1f));
		}
			
		if (sugodMgaKapatid && !isDead && !isAttacking) {
			lorravelTools.moveGameObjectX (gameObject, speed);
		}

		// Ground scrolling stops once the ground is halted or this enemy is attacking. A frozen
		// enemy slides at a fixed -0.33 instead of its own value.
		if (GameVars.instance.stopGroundSpeed || isAttacking)
			return;

		if (isOnIce) {
			GameVars.instance.globalMoveX (myTransform, -0.33f);
		} else {
			GameVars.instance.globalMoveX (myTransform, speedOnTalikod);
		}


	}

	void Update () {

		// Keeps x at or below 15, then at or below 12 past 300 meters and 14 before that. An enemy
		// past x -11 returns to the pool.
		if (myTransform.position.x >= 15) {
			lorravelTools.setTransformX (myTransform, 15f);
		}

		// Until it is alerted, the enemy checks each frame whether it is within 5.6 units of the
		// duterte character.
		if(!gatcha){
		float dist = Vector3.Distance(GameVars.instance.duterte.gameObject.transform.position, gameObject.transform.position);
			if (dist <= 5.6f) {
				activateAlert ();
			}
		}

		if (isBoss) {

			// Turns the boss health bar red once life is 50 or less.
			if (life <= 50f) {
				Manager.instance.bigBossSettings.healthBarFill.color = Color.red;
			}
		} 


		if (myTransform.position.x <= -11f) {
			ObjectPool.instance.PoolObject (gameObject);
		}

		if (GameVars.instance.meters >= 300) {
			if (myTransform.position.x >= 12f) {
				lorravelTools.setTransformX (myTransform, 12f);
			}
		}else{
			if (myTransform.position.x >= 14f) {
				lorravelTools.setTransformX (myTransform, 14f);
			}
		}

	}

	/// <summary>
	/// Pulls a far enemy back to a random x between 11 and 14, then alerts it after a random delay.
	/// Motorcycles wait 1.2–1.75 s and others wait 0–0.33 s.
	/// </summary>
	public void activateAlertForDelayFireJutsu(){

		if (gameObject.transform.position.x >= 11f) {
			lorravelTools.setGameObjectX (gameObject, lorravelTools.randomDecimal (11f, 14f));
		}

		if (isMotorCycle) {
			Invoke ("activateAlert", lorravelTools.randomDecimal (1.20f, 1.75f));
		} else {
			Invoke ("activateAlert", lorravelTools.randomDecimal (0f, 0.33f));
		}


	}

	/// <summary>
	/// Frozen, boss, already alerted or dead enemies are skipped. Otherwise it schedules the
	/// charge, the surprise blink and, for motorcycles, the engine sound.
	/// </summary>
	public void activateAlert(){
		if (isOnIce || isBoss || gatcha || isDead) {
			return;
		}
		Invoke ("sugod", 0.77f);
		gulatNow ();
		gatcha = true;
		if (isMotorCycle) {
			Invoke ("playMotorCycleSound", 0.15f);
		}

	}

	void playMotorCycleSound(){
		if (isDead) {
			return;
		}
		SoundSystem.instance.playAudioClip (SoundSystem.instance.motorCycle, 1f, false);
	}

	/// <summary>
	/// Spawns an upper and a lower sliced half, which are named from this object, and pools itself
	/// at once, with no death animation.
	/// </summary>
	public void SLICE_SELF(){

		ObjectPool.instance.GetObjectForType("enemySliceUp", true, new Vector2(sliceCutUpPnt.transform.position.x, sliceCutUpPnt.transform.position.y), 1, false, true, gameObject.name);
		ObjectPool.instance.GetObjectForType(gameObject.name+"SliceDown", true, new Vector2(sliceCutDownPnt.transform.position.x, sliceCutDownPnt.transform.position.y), 1, false, false, "none");
		if (lorravelTools.randomInt (1, 5) == 1) {
			Invoke("playDeathSoundOnVoice",lorravelTools.randomDecimal(0.12f,0.20f));
		}
		poolMe ();
	}

	public void playDeathSoundOnVoice(){

		if (!isKiller) {	
			SoundSystem.instance.playSoundDie ();
		} else {			
			SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_killerDead, 1f, false);
		}
	}

	/// <summary>
	/// Flips the x scale so the enemy faces the other way, then switches to the walk state and
	/// own-speed movement.
	/// </summary>
	void sugod(){
		if (isDead || isOnIce) {
			return;
		}
		lorravelTools.setScaleX (gameObject, gameObject.transform.localScale.x * -1);
		sugodMgaKapatid = true;
		gotoAnimationWalk ();
	}

	void OnTriggerEnter2D(Collider2D collider){

		// Touching the object named "Duterte" starts an attack unless this enemy is frozen.
		if (collider.gameObject.name == "Duterte") {

			if (!isOnIce) {
				gotoAnimationAttack ();
			}
		}


		if (collider.gameObject.tag == "sliceCollider") {

			if (!isDead && !isOnIce && !isNaGranadaNa) {
				if (!isBoss) {
					if (!isMotorCycle) {
						SLICE_SELF ();
						// Slicing pools the enemy directly without going through
						// gotoAnimationDead, so the enemy and addict counts, the killer flag and
						// the kill tally are updated here.
						GameVars.instance.enemyCount -= 1; 
						if (isAdictEnemy) {
							GameVars.instance.adictOnGame -= 1;
						}
						if (isKiller) {
							GameVars.instance.killerIsAlive = false;
						}
						GameVars.instance.kills++;
					}
				}
				// A sliced motorcycle explodes instead, and the boss loses 400 life and dies at 0.
				if (isMotorCycle) {

					gotoAnimationGrenade ();
					generateExplotionForMotorDead ();

				}
				if (isBoss) {
					life -= 400;
					updateBigBossHealth ();

					if (life <= 0) {

						life = 0;
						gotoAnimationDead (false);

					}

				}
			}
		}

		// Blasts only affect enemies left of x 14, and a non-boss is blown up once. The boss takes
		// blast damage further down instead.
		if (transform.position.x < 14f) {

			if (collider.gameObject.name == "explotion" || collider.gameObject.name == "bigExplotion") {

				if (!isNaGranadaNa) {
					if (!isBoss) {
						isNaGranadaNa = true;
						gotoAnimationGrenade ();
					}
				}

			}


		}

		// rapidWave blows up a non-boss left of x 14 and damages the boss at any x. Either way,
		// the wave object goes back to the pool.
		if (transform.position.x < 14f && collider.gameObject.name == "rapidWave") {

			if (!isNaGranadaNa) {
				if (!isBoss) {
					isNaGranadaNa = true;
					gotoAnimationGrenade ();
					generateExplotionForMotorDead ();
					VibrateGameObj.instance.VibrateForASecond (1);
					ObjectPool.instance.PoolObject (collider.gameObject);
				}
			}

		}

		if (collider.gameObject.name == "rapidWave") {

				if (isBoss) {
				minusLife (collider.gameObject, false, false, false, false);
					ObjectPool.instance.PoolObject (collider.gameObject);
				}

		}


		// Left of x 10.55, a laser or kameHameWave damages the boss and blows up anything else.
		if (collider.gameObject.tag == "laser" && !isNaGranadaNa) {
			if (myTransform.position.x < 10.55f) {
				if (isBoss){
					minusLife (collider.gameObject, false, false, false, false);
				}else{
					isNaGranadaNa = true;
					gotoAnimationGrenade ();					
				}
			}
		}
		if (collider.gameObject.tag == "kameHameWave" && !isNaGranadaNa) {
			if (myTransform.position.x < 10.55f) {
				if (isBoss){
					minusLife (collider.gameObject, false, false, false, false);
				}else{
					isNaGranadaNa = true;
					gotoAnimationGrenade ();					
				}
			}
		}

		// Boss damage for blasts: "bigExplotion" passes isBigExplotion, which makes minusLife
		// multiply the explosion damage by 4.
		if (collider.gameObject.name == "explotion") {
			if (isBoss) {
				minusLife (gameObject, false, true, false, false);
				bigbossHitBadge ();
			}
		}
		if (collider.gameObject.name == "bigExplotion") {
			if (isBoss) {
				minusLife (gameObject, false, true, true, false);
				bigbossHitBadge ();

			}
		}



		// Only the first fire contact applies, and fireBall sets its flag before setOnFire reads
		// it.
		if (collider.gameObject.tag == "fireWave") {
			if (!isOnFire) {
				setOnFire ();
				bigbossHitBadge ();
			}
		}
		if (collider.gameObject.tag == "fireBall") {
			if (!isOnFire) {
				lakasFireDamageFireball = true;
				setOnFire ();
				bigbossHitBadge ();
			}
		}

		if (collider.gameObject.name == "iceWave") {
			if (!isOnIce) {
				setOnIce ();
				bigbossHitBadge ();
			}
		}

	}

	/// <summary>
	/// Counts boss hits and drops a bossStar on every 17th hit up to 250 meters and on every 10th
	/// hit after that.
	/// </summary>
	public void bigbossHitBadge(){

		if (!isBoss) {
			return;
		}

		bigBossHit++;
		int mod = 0;
		if (GameVars.instance.meters <= 250) {
			mod = 17;
		} else {
			mod = 10;
		}
		if (bigBossHit % (mod) == 0) {
			ObjectPool.instance.GetObjectForType ("bossStar", true, new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), 1, false, false, "none");
		}

	}

	/// <summary>
	/// Slows a non-boss to 0.55 of its speed for a fireball or 0.055 otherwise, so -0.063 becomes
	/// about -0.035 or -0.0035. It also alerts the enemy if it has not been alerted yet.
	/// </summary>
	public void setOnFire(){

		fireSelf.SetActive (true);
		if (!isBoss) {
			
			if (lakasFireDamageFireball) {
				speed *= 0.55f;
			} else {
				speed *= 0.055f;
			}

		}

		if (isBoss) {
			GameVars.instance.BIG_BOSS_ON_FIRE = true;
		}

		SoundSystem.instance.playFireWave ();
		if (!gatcha) {
			activateAlert ();
		}
		isOnFire = true;

	}

	/// <summary>
	/// A burning enemy cannot freeze, and a burning boss takes a hit instead. Repeated ice gun hits
	/// on an already frozen boss also just deal damage.
	/// </summary>
	public void setOnIce(){
		
		if (isOnFire) {
			if (isBoss) {
				minusLife (gameObject,false,false,false,false);
			}
			return;
		}
		if (isOnIce && GameVars.instance.isIceGun && isBoss) {
			minusLife (gameObject,false,false,false,false);
			return;
		}

		if (isOnIce) {
			return;
		}
		if (!isGafAnimation) {
			mySpriteAnimation.enabled = false;
		}else{
			bigBossGafAnim.pause ();
		}
		iceSelf.SetActive (true);

		speed = 0;
		speedOnTalikod = 0;


		isOnIce = true;
		lorravelTools.disableEnableColliders2D (false, gameObject);

		// A frozen non-boss counts as killed and leaves enemyCount, but its body stays and slides
		// with the ground until it is pooled at x -11.
		if (!isBoss) {
			GameVars.instance.enemyCount -= 1; 
			if (isAdictEnemy) {
				GameVars.instance.adictOnGame -= 1;
			}
		}

		// Lowers the sorting orders so the frozen enemy draws at order 5, with the motorcycle ice
		// at 6.
		if (!isGafAnimation && !isMotorCycle) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 5;
		}

		if (isMotorCycle) {

			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 5;
			motorSprite.body.sortingOrder = 5;
			motorSprite.wheel1.sortingOrder = 5;
			motorSprite.wheel2.sortingOrder = 5;
			motorSprite.ice.sortingOrder = 6;
		}
		SoundSystem.instance.playAudioClip (SoundSystem.instance.setOnIce, 1f, false);
		// The boss keeps its colliders so it can still be hit, and it thaws after 20 s with the
		// ice gun or 3.3 s otherwise.
		if (isBoss) {
			minusLife (gameObject,false,false,false,false);
			lorravelTools.disableEnableColliders2D (true, gameObject);
			if (GameVars.instance.isIceGun) {
				Invoke ("unIce", 20f);
			} else {
				Invoke ("unIce", 3.3f);
			}
		} else {
			GameVars.instance.kills++;
		}


	}

	/// <summary>
	/// Undoes setOnIce: it restores speed from origSpeed and the sorting orders used by reset.
	/// speedOnTalikod stays 0.
	/// </summary>
	public void unIce(){


		iceSelf.SetActive (false);
		if (!isGafAnimation) {
			mySpriteAnimation.enabled = true;
		}
		lorravelTools.disableEnableColliders2D (true, gameObject);


		speed = origSpeed;

		isOnIce = false;
		if (!isGafAnimation && !isMotorCycle) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 9;
		}else{
			bigBossGafAnim.play ();
		}


		if (isMotorCycle) {

			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 12;
			motorSprite.body.sortingOrder = 11;
			motorSprite.wheel1.sortingOrder = 10;
			motorSprite.wheel2.sortingOrder = 10;
			motorSprite.ice.sortingOrder = 15;
		}

	}

	void setScaleForBoss(){
		lorravelTools.setScaleXY (bigBossGafAnim.gameObject, 1.08f, 1.08f);
	}

	/// <summary>
	/// Returns a pooled enemy to its starting state and re-adds it to the shared counters. It runs
	/// on every OnEnable.
	/// </summary>
	public void reset(){
		isAttacking = false;
		if (isBoss) {

			// Boss life is 100 per level, plus 25 at level 1 and minus 25 after that. Level 1
			// gives 125, and level 3 gives 275.
			origLife = (100 * (GameVars.instance.BIG_BOSS_LEVEL));
			if (GameVars.instance.BIG_BOSS_LEVEL == 1) {
				origLife += 25;
			} else {
				origLife -= 25;
			}
			GameVars.instance.BIG_BOSS_ON_FIRE = false;
		}
		// Names without a case here keep the previous origSpeed.
		if (GameVars.instance.overAllBigBossBest <= 1) {
			if (gameObject.name == "enemyAdict") {
				origSpeed = (-0.0459f); 
			}
			if (gameObject.name == "enemyKiller") {
				origSpeed = -0.05355f;
			}
			if (gameObject.name == "enemyThief") {
				origSpeed = -0.0493f;
			}
		} else {
			if (gameObject.name == "enemyKiller") {
				origSpeed = -0.063f;
			}
			if (gameObject.name == "enemyThief") {
				origSpeed = -0.058f;
			}
			if (gameObject.name == "enemyAdict") {
				// These checks override one another in order: 200 meters gives -0.058, then
				// -0.060, and 800 meters ends at -0.063.
				if (GameVars.instance.meters <= 100) {
					origSpeed = (-0.054f); 
				}
				if (GameVars.instance.meters > 100) {
					origSpeed = (-0.058f); 
				}
				if (GameVars.instance.meters >= 155) {
					origSpeed = (-0.060f); 
				}
				if (GameVars.instance.meters >= 777) {
					origSpeed = (-0.063f); 
				}
			}

		}

		life = origLife;
		speed = origSpeed;

		lakasFireDamageFireball = false;

		gulatGmObj.SetActive (false);
		isDead = false;

		if (isAdictEnemy) {
			gotoAnimationIdleAdict();
		} else {
			gotoAnimationWalk ();
		}

		if (!noHeadShot) {
			deadHeadAnim.gameObject.SetActive (false);
		}
		bigBossHit = 0;



		// Later checks replace the earlier roll, and motorcycles always end in -0.233 to -0.33.
		// The boss keeps its previous value.
		if (!isBoss) {

			speedOnTalikod = lorravelTools.randomDecimal(-0.15f, -0.25f);

			if (GameVars.instance.BIG_BOSS_LEVEL >= 3) {
				speedOnTalikod = lorravelTools.randomDecimal (-0.17f, -0.3f);
			}
			if (GameVars.instance.BIG_BOSS_LEVEL >= 10) {
				speedOnTalikod = lorravelTools.randomDecimal (-0.233f, -0.3f);
			}
			if (isMotorCycle) {
				speedOnTalikod = lorravelTools.randomDecimal(-0.233f, -0.33f);
			}
		}

		if (isAdictEnemy) {
			speedOnTalikod = -0.33f;
		}

		CancelInvoke ("toggleGulat");

		isOnFire = false;
		isOnIce = false;
		if (!isGafAnimation) {
			mySpriteAnimation.enabled = true;
		}
		lorravelTools.disableEnableColliders2D (true, gameObject);
		// The boss starts at x 12 and is tweened into place. Other enemies start at a random x
		// from 12 to 18.
		if (isBoss) {
			lorravelTools.setGameObjectX (gameObject, 12f);
			lorravelTools.tweenPosition (gameObject, 3.3f, 5.5f, -1.45f, 1f, "circ", true, false, "none");
			lorravelTools.setScaleXY (gameObject, 1f, 1f);
			if (GameVars.instance.notOnMainMenu) {
				bossLaughContainer.SetActive (true);
			}
		} else {
			lorravelTools.setGameObjectX (gameObject, lorravelTools.randomDecimal (12f, 18f));
		}

		cnt = 0;
		isGulat = false;
		nagranade.SetActive (false);

		if (!isGafAnimation) {
			mySpriteAnimation.gameObject.SetActive (true);
		}
		if (isMotorCycle) {
			mySpriteAnimation.gameObject.transform.parent.gameObject.SetActive (true);
		}
		isNaGranadaNa = false;
		gatcha = false;
		sugodMgaKapatid = false;
		isIdle = false;

		lorravelTools.setScaleX (gameObject, Mathf.Abs(gameObject.transform.localScale.x));

		fireSelf.SetActive (false);
		iceSelf.SetActive (false);
		// These increments pair with the decrements in the death, slice and freeze paths.
		if (!isBoss) {
			GameVars.instance.enemyCount += 1; 
		}
		if (isAdictEnemy) {
			GameVars.instance.adictOnGame += 1;
		}

		if (!isGafAnimation && !isMotorCycle) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 9;
		}
		if (isMotorCycle) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().sortingOrder = 12;
			motorSprite.body.sortingOrder = 11;
			motorSprite.wheel1.sortingOrder = 10;
			motorSprite.wheel2.sortingOrder = 10;
			motorSprite.ice.sortingOrder = 15;
		}

		// The burn timer always runs, and minusLifeFire returns early unless isOnFire is set.
		InvokeRepeating ("minusLifeFire",0.25f, 0.25f);

	}

	public void generateExplotionForMotorDead(){

		SoundSystem.instance.playAudioClip (SoundSystem.instance.explotion, 1f, false);
		ObjectPool.instance.GetObjectForType ("explotion2", true, new Vector2 (myTransform.position.x - 0.5f, myTransform.position.y - 2.5f), 1, false, false, "none");

	}

	/// <summary>
	/// The boss is only deactivated and flagged off-scene. Other enemies go back to the pool.
	/// </summary>
	public void poolMe(){


		if (isBoss) {

			GameVars.instance.bigBossNotOnScene = true;
			gameObject.SetActive (false);


		} else {
			

			ObjectPool.instance.PoolObject (gameObject);

		}


	}

	/// <summary>
	/// Applies one hit. The alert, the knockback and the death choice run even when life stays
	/// above 0, and a dead enemy ignores the hit.
	/// </summary>
	public void minusLife(GameObject bulletPnt, bool isBatoBullet = false, bool isExplotion = false, bool isBigExplotion = false, bool forMotorcycleHit = false){

		if (isDead) {
			return;
		}
		bool isLaser = false;
		if (bulletPnt.gameObject.tag == "laser") {
			isLaser = true;
		}

		// Damage by source: a ronaldBato bullet deals 6 near the left (x <= 5.55) or to the boss,
		// and farther right it deals 8 to a motorcycle and 1 to anything else. A laser deals 25, a
		// rapidWave 75, and a blast takes its damage from shop gun 2.
		if (isBatoBullet) {
			if (!isBoss) {
				if (gameObject.transform.position.x <= 5.55f) {
					life -= 6;
				} else {
					if (isMotorCycle) {
						life -= 8;
					} else {
						life -= 1;
					}
				}
			} else {
				life -= 6;
			}
		} else if (isLaser) {
			life -= 25;
			print ("LASER MINUS LIFE");
		} else if (bulletPnt.gameObject.tag == "rapidWave") {
			life -= 75;
		} else if (isExplotion) {
			if (isBigExplotion) {
				life -= ShopManager.instance.guns [2].damage * 4f;
			} else {
				life -= ShopManager.instance.guns [2].damage;
			}
		} else {
			life -= GameVars.instance.weaponDamage;
		}

		// While a boss is on, any hit kills a non-boss.
		if (GameVars.instance.BIG_BOSS_IS_ON && !isBoss) {
			life = 0; 
		}


		if (!gatcha) {
			activateAlert ();
		}

		// A charging enemy that is not attacking is knocked right by a random 0.12–0.33.
		if (!isAttacking &&  sugodMgaKapatid) {
			lorravelTools.moveGameObjectX (gameObject, lorravelTools.randomDecimal(0.12f,0.33f));
		}

		SoundSystem.instance.playRandomHit ();
		if (forMotorcycleHit) {
			life = 0;
		}
		if (life <= 0) {

			if (!isBoss) {

				if (isMotorCycle) {

					gotoAnimationGrenade ();
					generateExplotionForMotorDead ();

				} else {

					// A killing bullet at y >= -1.12 can roll a headshot, which spawns a separate
					// head and skips deadHeadAnim. Lasers never headshot.
					if (bulletPnt.transform.position.y >= -1.12f) {
						if (lorravelTools.randomInt (1, 3) == 1) {
							if (!isLaser) {
								genHeadShot ();
								gotoAnimationDead (true);
							} else {
								gotoAnimationDead (false);
							}
						} else {
							gotoAnimationDead (false);
						}
					} else {
						gotoAnimationDead (false);
					}



				}

			} else {
				// The boss is thawed first so its animation can resume for the death state.
				if (isOnIce) {
					unIce ();
				}
				gotoAnimationDead (false);
			}


		}

		bigbossHitBadge ();

		if (isDead) {
			return;
		}

		if (!isGafAnimation) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().color = Color.white;
		}

		if (!isGafAnimation) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().color = Color.red;
		}

		if (isBoss) {
			updateBigBossHealth ();
		}

		// The red hit flash is cleared by resetColor 0.072 s later. A dead enemy returns above
		// this, so it gets neither the flash nor the health bar update.
		Invoke ("resetColor", 0.072f);

	}

	public void updateBigBossHealth(){

		// The fill is the fraction of life left: 100 of 275 shows about 0.36.
		Manager.instance.bigBossSettings.healthBarFill.fillAmount = life / origLife;
	}

	void resetColor(){
		if (!isGafAnimation) {
			mySpriteAnimation.GetComponent<SpriteRenderer> ().color = Color.white;
		}

	}

	void gotoAnimationIdleAdict(){
		isIdle = true;
		mySpriteAnimation.Play ("idle");
	}

	/// <summary>
	/// Blows up the enemy: it hides the sprite (for a motorcycle, the parent holding body and
	/// wheels), shows the nagranade object, counts the kill and the st_naGranada stat, and removes
	/// it from the counters. It does nothing while attacking.
	/// </summary>
	void gotoAnimationGrenade(){
		if (isAttacking) {
			return;
		}
		isDead = true;
		GameVars.instance.kills++;
		GameVars.instance.st_naGranada++;
		if (isKiller) {
			GameVars.instance.killerIsAlive = false;
		}
		if (isMotorCycle) {
			GameVars.instance.motorIsAlive = false;
		}

		SoundSystem.instance.playRandomDuterteSound(false);

		nagranade.SetActive (true);

		if (!isGafAnimation) {
			if (isMotorCycle) {
				mySpriteAnimation.gameObject.transform.parent.gameObject.SetActive (false);
			} else {
				mySpriteAnimation.gameObject.SetActive (false);
			}
		}

		lorravelTools.disableEnableColliders2D (false, gameObject);

		if (!isBoss) {
			GameVars.instance.enemyCount -= 1;
			if (isAdictEnemy) {
				GameVars.instance.adictOnGame -= 1;
			}
		}



	}

	void gotoAnimationDead(bool isHeadShot){
		if (isDead) {
			return;
		}
		isDead = true;

		// An enemy killed mid-attack is marked dead and counted as a kill, but it skips the
		// animation, sounds and counter changes below.
		if (isAttacking) {
			GameVars.instance.kills++;
			return;
		}

		if (!isBoss) {
			GameVars.instance.enemyCount -= 1; 
			if (isAdictEnemy) {
				GameVars.instance.adictOnGame -= 1;
			}
		}

		if (isGafAnimation) {
			bigBossGafAnim.gotoAnimationByName ("dead", false);
		} else {
			mySpriteAnimation.Play (deadNameAnim);
		}

		// The falling head is shown unless minusLife already spawned a headshot head.
		if (!isHeadShot && !noHeadShot) {
			deadHeadAnim.gameObject.SetActive (true);
		}

		// After the boss dies, it raises BIG_BOSS_LEVEL, shrinks away, is deactivated after 2.55
		// s, and drops stars at 0.5 s intervals starting at 1.2 s.
		if (isBoss) {
			
			GameVars.instance.bigBossDead ();

			lorravelTools.tweenScale (gameObject, 2.33f, 0f, 0f, 0f, "elastic", false);
			GameVars.instance.BIG_BOSS_LEVEL += 1;
			Invoke ("poolMe", 2.55f);

			// Star count uses the new level L: L + (L + 1) * 3, so level 2 gives 11 stars.
			for (int a = 0; a < GameVars.instance.BIG_BOSS_LEVEL + ((GameVars.instance.BIG_BOSS_LEVEL + 1) * 3); a++) {
				Invoke ("genBossStar", (0.5f * (a + 1)) + 0.7f);
			}
			bossLaughContainer.SetActive (false);

			SoundSystem.instance.playAudioClip (SoundSystem.instance.bigbossDead, 1f, false);
		}
		GameVars.instance.kills++;
		if (isKiller) {
			GameVars.instance.killerIsAlive = false;
		}
		if (isMotorCycle) {
			GameVars.instance.motorIsAlive = false;
		}

		if (!isKiller) {

			SoundSystem.instance.playSoundDie ();

		} else {
			
			SoundSystem.instance.playAudioClip (SoundSystem.instance.sound_killerDead, 1f, false);

		}
		lorravelTools.disableEnableColliders2D (false, gameObject);

		if (isAdictEnemy) {
			if (lorravelTools.randomInt (1, 2) == 1) {
				SoundSystem.instance.playRandomDuterteSound (true);
			} else {
				SoundSystem.instance.playRandomDuterteSound (false);
			}
		} else {
			SoundSystem.instance.playRandomDuterteSound (false);
		}

	}

	void genBossStar(){

		ObjectPool.instance.GetObjectForType("bossStar", true, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), 1, false, false, "none");

	}

	void bigBossWalk(){
	}

	void gotoAnimationWalk(){
		if (isDead) {
			return;
		}
		isIdle = false;
		if (isGafAnimation) {
			bigBossGafAnim.gotoAnimationByName ("walk",true);
		} else {
			mySpriteAnimation.Play (walkNameAnim);
		}

	}

	/// <summary>
	/// Plays the attack, sets isAttacking and bumps the per-name stat counter. If the duterte
	/// character is alive, it kills it and halts the ground 0.88 s later.
	/// </summary>
	void gotoAnimationAttack(){
		if (isDead) {
			return;
		}
		if (isGafAnimation) {
			bigBossGafAnim.gotoAnimationByName ("attack",false);
		} else {
			mySpriteAnimation.Play (attackNameAnim);
		}

		if (isBoss) {
			SoundSystem.instance.playAudioClip (SoundSystem.instance.soundBigBossEat, 1f, false);
		} else {
			SoundSystem.instance.playAudioClip (SoundSystem.instance.soundAttack, 1f, false);
		}
		isAttacking = true;
		switch (gameObject.name) {			
		case "enemyKiller":
			GameVars.instance.st_nasaksak++;
			break;
		case "enemyThief":
			GameVars.instance.st_nahaloblaks++;
			break;
		case "enemyAdict":
			GameVars.instance.st_nasuntok++;
			break;
		case "enemyMato":
			GameVars.instance.st_nabato++;
			break;
		case "enemyMotor":
			GameVars.instance.st_nasagasaan++;
			break;
		}
		if (GameVars.instance.duterte.isDead) {
			return;
		}
		Invoke ("stopGround", 0.88f);
		GameVars.instance.duterte.gotoAnimationDead ();
	}

	void setIsAttacking(){

		
	}

	/// <summary>
	/// Sets the global stop flag that FixedUpdate checks for every enemy, and stops the duterte
	/// character's animator playback.
	/// </summary>
	void stopGround(){

		GameVars.instance.stopGroundSpeed = true;
		GameVars.instance.duterte.mySpriteAnimation.StopPlayback ();

	}

}
