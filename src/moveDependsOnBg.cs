using UnityEngine;

public class moveDependsOnBg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		// Stops scrolling while paused or while the ground is stopped.
		if (Manager.instance.gameIsPaused == true || GameVars.instance.stopGroundSpeed == true) return;
		
		GameVars.instance.globalMoveX(transform,-0.33f);
		
		// Pooled once past x -10, off the left edge.
		if (gameObject.transform.position.x <= -10)
		{
			ObjectPool.instance.PoolObject(gameObject);
		}
	}
}
