/*
 * Each physics step, unless GameVars.stopGroundSpeed is set, moves the object through
 * GameVars.globalMoveX at mainSpeed. Once its world x drops below maximumX, it is put back at
 * goBacktoX.
 */
using UnityEngine;

public class sideScrollGameObj : MonoBehaviour {

	public float maximumX;
	public float goBacktoX;

	public float mainSpeed;

	Transform myTransform;

	// Use this for initialization
	void Start () {
		myTransform = transform;
	}

	void  FixedUpdate (){

		if (GameVars.instance.stopGroundSpeed)
			return;

		GameVars.instance.globalMoveX(myTransform, mainSpeed);


		if (myTransform.position.x < maximumX)
		{
			lorravelTools.setGameObjectX(gameObject, goBacktoX, false);
		}
	}
}
