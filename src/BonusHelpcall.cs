/*
 * Each enable puts the pickup at x startX; each physics step, unless the game is paused or the
 * ground is stopped, it moves by speed and turns itself off once past x -10.
 */
using UnityEngine;

public class BonusHelpcall : MonoBehaviour {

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

	public void balikSaPool(){
		gameObject.SetActive (false);
	}
}
