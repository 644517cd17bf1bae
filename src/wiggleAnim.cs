/*
 * Pulses the object's scale each physics step. Both axes grow by wiggleSpeed until x reaches
 * max_size times the starting x, then shrink back to the start.
 */
using UnityEngine;

public class wiggleAnim : MonoBehaviour {

	public float wiggleSpeed  = 0.0033f;
	public float max_size     = 1.2f;
	private float maxSize;

	Vector2 origScale;
	Vector2 changingScale;

	void Start () {
		origScale.x = gameObject.transform.localScale.x;
		origScale.y = gameObject.transform.localScale.y;

		changingScale = origScale;

		maxSize = origScale.x * max_size;
	}

	void OnEnable () {

	}

	void  FixedUpdate (){

		changingScale.x += wiggleSpeed;
		changingScale.y += wiggleSpeed;

		// With a start of 1, max_size 1.2 and speed 0.0033, x reaches 1.2013 on step 61, and that
		// overshoot is applied before shrinking begins.
		if (changingScale.x >= maxSize) {
			wiggleSpeed *= -1;
		}

		if (changingScale.x < origScale.x) {
			wiggleSpeed *= -1;
		}

		lorravelTools.setScaleXY(gameObject, changingScale.x, changingScale.y);

	}
}
