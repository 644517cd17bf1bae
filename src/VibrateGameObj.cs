/*
 * Shakes this object's local position around where it stood when shaking began, by up to
 * shakeAmount on x and y each frame, and puts it back when shaking stops.
 */
using UnityEngine;

public class VibrateGameObj : MonoBehaviour {

	public static VibrateGameObj instance;
	public float shakeAmount = 0.1f;
	bool isShaking;
	Vector3 origPos;

	void Awake () {
		instance = this;
	}

	void Update () {
		if (!isShaking) return;

		transform.localPosition = new Vector3 (origPos.x + lorravelTools.randomDecimal (-shakeAmount, shakeAmount),
			origPos.y + lorravelTools.randomDecimal (-shakeAmount, shakeAmount), origPos.z);
	}

	public void TurnOnShake(){
		// A second call keeps the first origPos, so the object still returns to its place from
		// before any shake.
		if (isShaking) return;
		origPos = transform.localPosition;
		isShaking = true;
	}

	public void TurnOffShake(){
		CancelInvoke ("TurnOffShake");
		if (!isShaking) return;
		isShaking = false;
		transform.localPosition = origPos;
	}

	public void VibrateForASecond(int seconds){
		TurnOnShake ();
		CancelInvoke ("TurnOffShake");
		Invoke ("TurnOffShake", seconds);
	}
}
