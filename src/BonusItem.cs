using UnityEngine;

// enters and scrolls like the helper pickups (BonusHelpcall)
public class BonusItem : BonusHelpcall {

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
}
