/*
 * callMiriam turns its button off, sets MIRIAM_IS_ON and HELP_CALL_IS_ATTACKING, slows the ground
 * and alerts every object tagged enemy. It then spawns pooled fireballs every half second until
 * balikNaMiriam runs after attackTime and hands control back through getBackToWalkDuterte.
 */
using UnityEngine;

/// <summary>
/// Help call: Miriam's fire jutsu. Every enemy is alerted and fireballs roll out from the hero
/// for a few seconds.
/// </summary>
public class miriamJutsu : MonoBehaviour {

	public static miriamJutsu instance;
	public float attackTime = 4f;

	void Awake () {
		instance = this;
	}

	// buttonMiriamJutsu's handler
	public void callMiriam(){
		Manager.instance.buttonMiriamJutsu.SetActive (false);
		Manager.instance.MIRIAM_IS_ON = true;
		GameVars.instance.HELP_CALL_IS_ATTACKING = true;
		GameVars.instance.groundSpeed = 0.00055f;
		GameVars.instance.duterte.playWalkAnimation ();
		tutorial1st.instance.addAddtionalEnemiesForMiriamForTutorial ();

		GameObject[] objs = GameObject.FindGameObjectsWithTag ("enemy");
		for (int i = 0; i < objs.Length; i++) {
			objs [i].GetComponent<Enemy> ().activateAlertForDelayFireJutsu ();
		}
		InvokeRepeating ("genFireBall", 0.2f, 0.5f);
		Invoke ("balikNaMiriam", attackTime);
	}

	void genFireBall(){
		Vector3 pos = GameVars.instance.duterte.transform.position;
		// onlyPooled is true, so when every fireBall copy is in use, this tick spawns nothing
		// instead of making a new copy.
		ObjectPool.instance.GetObjectForType ("fireBall", true, new Vector2 (pos.x + 1f, pos.y), 1);
	}

	void balikNaMiriam(){
		CancelInvoke ("genFireBall");
		Manager.instance.MIRIAM_IS_ON = false;
		GameVars.instance.HELP_CALL_IS_ATTACKING = false;
		GameVars.instance.katataposLngNgHelpCall = true;
		GameVars.instance.getBackToWalkDuterte ();
	}
}
