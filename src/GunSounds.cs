/*
 * Spawns pooled weapon effects and adjusts shared state in GameVars. A normal shot plays the
 * weapon sound, drops a casing, shows the hit effects and muzzle spark at weaponPointGen, then
 * spends a round. Bazooka and ice-gun shots replace that path with their own projectile. The other
 * methods switch the character between shooting and walking visuals or set its handgun flags, and
 * every shot or throw ends in minusMagazine.
 */
using UnityEngine;

public class GunSounds : MonoBehaviour {
	public GameObject gunSpark;
	public Animator gunSparkAnimator;
	public bool canShootHandgun;
	void Start () {
		   
	}
	public void FIRE_WEAPON_GUN(){
		// Paused games ignore the call. The bazooka check comes before the ice-gun check, so if
		// both flags are set the rocket fires.
		if(Manager.instance.gameIsPaused) return;
		if (GameVars.instance.isBazooka) {
			SHOOT_BAZOOKA ();
			return;
		}
		if (GameVars.instance.isIceGun) {
			SHOOT_ICE_GUN();
			return;
		}
		SoundSystem.instance.playAudioClip (GameVars.instance.weaponSounds, 1f, false);
	
		genBulletCup ();
		genBulletHit (GameVars.instance.weaponPointGen);
		minusMagazine ();
	}
	public void TURN_ON_SLICE_COLLDER(){
		GameVars.instance.sayan3SliceCollider.SetActive (true);
		GameVars.instance.duterte.playWindSliceAnimation ();
	}
	public void playHandgun() {
		
		if (!GameVars.instance.weaponAnimator) {
			return;
		} 
	}
	public void forAutoShotgun(){
		if (GameVars.instance.isOneShoot && GameVars.instance.isAutomaticRifle) {
			// Playing from normalized time 0 on the default layer restarts the weapon animation
			// even if it is already running.
			GameVars.instance.weaponAnimator.Play (GameVars.instance.weaponAnimatorName, -1, 0f);
			GameVars.instance.duterte.playShootFrame1Animation ();
		}
	}
	public void THROW_BOMB(){
		// The bomb prefab's name serves as the pool type, and the bomb spawns at the weapon point.
		ObjectPool.instance.GetObjectForType (GameVars.instance.bombPrefab.name, true,  new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false,false,"none");
		minusMagazine ();
	}
	public void SHOOT_ICE_GUN(){
		ObjectPool.instance.GetObjectForType ("iceBullet", true,  new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false,false,"none");
		SoundSystem.instance.playAudioClip (GameVars.instance.weaponSounds, 1f, false);
		minusMagazine ();
	}
	public void SHOOT_BAZOOKA(){
		ObjectPool.instance.GetObjectForType ("rocket", true,  new Vector2(GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y), 1, false,false,"none");
		SoundSystem.instance.playAudioClip (GameVars.instance.weaponSounds, 1f, false);
		lorravelTools.setGameObjectXY (gunSpark, GameVars.instance.weaponPointGen.transform.position.x, GameVars.instance.weaponPointGen.transform.position.y);
		gunSparkAnimator.Play ("gunSpark", -1, 0f);
		minusMagazine ();
	}
	public void backToWalk() {
		if(!GameVars.instance.weaponAnimator) return;
		// Hides the animated weapon and shows the static walking sprite in its place. The null
		// check above skips all of this when no weapon animator is set.
		GameVars.instance.weaponAnimator.gameObject.SetActive (false);
		GameVars.instance.wpnWalkSprite.gameObject.SetActive (true);
		GameVars.instance.duterte.playWalkAnimation (); 	
	}
	public void handGunCanShootSetFalse() {
		GameVars.instance.duterte.canShootHandgun = false;
	}
	public void handGunCanShootSetTrue() {
		GameVars.instance.duterte.canShootHandgun = true;
	}
	public void backToWalkHandgun() {
		if(!GameVars.instance.weaponAnimator) return;
		GameVars.instance.weaponAnimator.gameObject.SetActive (false);
		GameVars.instance.wpnWalkSprite.gameObject.SetActive (true);
		GameVars.instance.duterte.playWalkAnimation (); 	
	}
	public void setWalkTrue() {
		// The walking sprite is re-shown only for a handgun that has an animator. The walking flag
		// is set in every case.
		if (GameVars.instance.isHandgun && GameVars.instance.weaponAnimator) {
			GameVars.instance.wpnWalkSprite.gameObject.SetActive (true);
		}
		GameVars.instance.duterte.isWalking = true;
	}
	public void minusMagazine(){
		// Super mode and infinite magazines leave the count unchanged. Otherwise each call spends
		// exactly one round, with no clamp at zero here.
		if (GameVars.instance.IS_SUPER_SAYAN) return;
		if(!GameVars.instance.isInfiniteMagazine){
			GameVars.instance.magazine--;
		}
	}
	public void genBulletCup(){
		string cupName;
		if(GameVars.instance.isShotgunShell){
			 cupName = "shotgunShell";
		}else{
			 cupName = "bullet";
		}
		// The casing spawn point is looked up by tag on every call, so an object with that tag
		// must exist in the scene or the next line throws.
		GameObject bulletPinPoint = GameObject.FindGameObjectWithTag ("bulletPinPoint");
		ObjectPool.instance.GetObjectForType (cupName, true,  new Vector2(bulletPinPoint.transform.position.x, bulletPinPoint.transform.position.y ), 1, false,false,"none");
	}
	public void genBulletCupUzi(){
		GameObject bulletPinPoint = GameObject.FindGameObjectWithTag ("bulletPinPointUzi");
		ObjectPool.instance.GetObjectForType ("bullet", true,  new Vector2(bulletPinPoint.transform.position.x, bulletPinPoint.transform.position.y ), 1, false,false,"none");
	}
	public void genBulletHit(GameObject pinPoint){
		// A shotgun shows three separate hit effects at the same point. Otherwise a sniper gets
		// bulletHit2 and every other gun gets bulletHit.
		if(GameVars.instance.isShotgunShell){
			ObjectPool.instance.GetObjectForType ("bulletHitShotgun1", true,  new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false,false,"none");
			ObjectPool.instance.GetObjectForType ("bulletHitShotgun2", true,  new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false,false,"none");
			ObjectPool.instance.GetObjectForType ("bulletHitShotgun3", true,  new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false,false,"none");
		}else{
			if (GameVars.instance.isSniper) {
				ObjectPool.instance.GetObjectForType ("bulletHit2", true,  new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false,false,"none");
			}else{
				ObjectPool.instance.GetObjectForType ("bulletHit", true,  new Vector2(pinPoint.transform.position.x, pinPoint.transform.position.y), 1, false,false,"none");
			}
			

		}

		// The single spark object is moved rather than spawned, so rapid shots reuse it and each
		// Play from time 0 restarts the flash.
		lorravelTools.setGameObjectXY (gunSpark, pinPoint.transform.position.x, pinPoint.transform.position.y);
		gunSparkAnimator.Play ("gunSpark", -1, 0f);
	}
	public void setTrueShootHandGOrigIs1stFrame(){
		// Both frame-flag setters change nothing unless the main handgun is in use.
		if (GameVars.instance.isUsingMainHandgun) {
			GameVars.instance.duterte.shootingHandgunOrigIsOnTheFirstFrame = true;
		}
	}
	public void setFalseShootHandGOrigIs1stFrame(){
		if (GameVars.instance.isUsingMainHandgun) {
		GameVars.instance.duterte.shootingHandgunOrigIsOnTheFirstFrame = false;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
