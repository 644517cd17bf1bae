using UnityEngine;

/// <summary>
/// Help call: Cayatano's laser (tag "laser") sweeps from the hero to x 10.55 again and again for a
/// few seconds. Enemy's OnTriggerEnter2D kills non-boss enemies and takes 25 from the boss per pass.
/// </summary>
public class CayatanoLaser : MonoBehaviour {

	public static CayatanoLaser instance;
	public GameObject laser;
	public float attackTime = 4f;
	public float sweepSpeed = 0.3f;

	void Awake () {
		instance = this;
	}

	// buttonCayatano's handler
	public void callCayatano(){
		Manager.instance.buttonCayatano.SetActive (false);
		Manager.instance.CAYATANO_IS_ON = true;
		GameVars.instance.HELP_CALL_IS_ATTACKING = true;
		GameVars.instance.groundSpeed = 0.00055f;
		GameVars.instance.duterte.playWalkAnimation ();
		laserX (GameVars.instance.duterte.transform.position.x);
		laser.SetActive (true);
		Invoke ("tapusNaCayatano", attackTime);
	}

	void laserX(float x){
		laser.transform.position = new Vector2 (x, laser.transform.position.y);
	}

	void FixedUpdate () {
		if (!Manager.instance.CAYATANO_IS_ON) {
			return;
		}
		// OnTriggerEnter2D fires on entering only, so each pass hits an enemy once.
		float x = laser.transform.position.x + sweepSpeed;
		if (x >= 10.55f) {
			x = GameVars.instance.duterte.transform.position.x;
		}
		laserX (x);
	}

	void tapusNaCayatano(){
		balikNaCayatano ();
		GameVars.instance.katataposLngNgHelpCall = true;
		GameVars.instance.getBackToWalkDuterte ();
	}

	public void balikNaCayatano(){
		CancelInvoke ("tapusNaCayatano");
		laser.SetActive (false);
		Manager.instance.CAYATANO_IS_ON = false;
		GameVars.instance.HELP_CALL_IS_ATTACKING = false;
	}
}
