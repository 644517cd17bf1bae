using UnityEngine;

/// <summary>
/// Help call: Bato comes in and shoots for a few seconds. His Animator's "batoShoot" state sends
/// batoShoot.shootBato by animation event; enemies read batoIsAttacking (Enemy.checkIfLessThanXBato).
/// </summary>
public class ronaldBato : MonoBehaviour {

	public static ronaldBato instance;
	public GameObject bato;
	public bool batoIsAttacking;
	public float attackTime = 5f;

	void Awake () {
		instance = this;
	}

	// buttonBatoDelarosa's handler
	public void callBato(){
		Manager.instance.buttonBatoDelarosa.SetActive (false);
		bato.SetActive (true);
		bato.GetComponent<Animator> ().Play ("batoShoot", -1, 0);
		batoIsAttacking = true;
		Manager.instance.BATO_IS_ON = true;
		GameVars.instance.HELP_CALL_IS_ATTACKING = true;
		// the ground stops while a helper attacks; getBackToWalkDuterte restores it
		GameVars.instance.groundSpeed = 0.00055f;
		GameVars.instance.duterte.playWalkAnimation ();
		Invoke ("balikNaBato", attackTime);
	}

	void balikNaBato(){
		resetBato ();
		GameVars.instance.katataposLngNgHelpCall = true;
		GameVars.instance.getBackToWalkDuterte ();
	}

	public void resetBato(){
		CancelInvoke ("balikNaBato");
		bato.SetActive (false);
		batoIsAttacking = false;
		Manager.instance.BATO_IS_ON = false;
		GameVars.instance.HELP_CALL_IS_ATTACKING = false;
	}
}
