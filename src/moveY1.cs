/*
 * Moves the object along Y by speed each physics step. Enabling it places it at 171.7, and
 * reaching local y 1080 wraps it to -90.
 */
using UnityEngine;

public class moveY1 : MonoBehaviour {

	public float speed;

	void  OnEnable (){
		lorravelTools.setGameObjectY(gameObject, 171.7f, true);
	}

	// Use this for initialization
	void Start () {
		
	}

	void  FixedUpdate (){
		
		lorravelTools.moveGameObjectY(gameObject, speed);

		if (transform.localPosition.y >= 1080)
		{
			lorravelTools.setGameObjectY(gameObject, -90, true);
		}
	}
}
