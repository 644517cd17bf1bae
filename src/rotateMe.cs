using UnityEngine;

public class rotateMe : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
	
	}

	void  FixedUpdate (){
		
		// Turns by speed degrees about Z every physics step, not per second.
		transform.Rotate(Vector3.forward * speed);
	}
}
