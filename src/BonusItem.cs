using UnityEngine;

public class BonusItem : MonoBehaviour {

	public float startX = 10f;
	public float speed = -0.33f;

	void OnEnable () {
		// enters from the right edge
		transform.position = new Vector2 (startX, transform.position.y);
	}

	void FixedUpdate () {
		if (Manager.instance.gameIsPaused || GameVars.instance.stopGroundSpeed) return;

		GameVars.instance.globalMoveX (transform, speed);

		if (transform.position.x <= -10) {
			balikSaPool ();
		}
	}

	// the hero touched it: a random owned gun, not the main handgun or the powered forms
	public void equipWeapon(){
		System.Collections.Generic.List<int> owned = new System.Collections.Generic.List<int> ();
		for (int i = 1; i <= ShopManager.instance.guns.Length - 1; i++) {
			ShopManager.Gun gun = ShopManager.instance.guns [i];
			if (gun.isUnlocked && !gun.isMainHandgun && !gun.IS_SUPER_SAYAN && i != 27 && i != 28) {
				owned.Add (i);
			}
		}
		int kind = 0;
		if (owned.Count > 0) {
			kind = owned [lorravelTools.randomInt (0, owned.Count - 1)];
		}
		GameVars.instance.duterte.setWeaponPropertiesAndEquipWpn (kind);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.getWeapon, 1f, false);
		balikSaPool ();
	}

	public void balikSaPool(){
		gameObject.SetActive (false);
	}
}
