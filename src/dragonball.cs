/*
 * Collectible that scrolls left with the ground. getIt counts it, plays its sound and flags it to
 * rise 1.33 per tick, then pools it after 1.55 seconds.
 */
using UnityEngine;

public class dragonball : MonoBehaviour {

	private Transform myTransform;
	
	public bool isGeted;
	
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if (isGeted == true)
		{
			lorravelTools.moveTransformY(myTransform,1.33f);
		}
		
		// The rise above still runs while the ground is stopped; only the leftward scroll halts.
		if (GameVars.instance.stopGroundSpeed == true) return;
		
		GameVars.instance.globalMoveX(myTransform, -0.33f * 1.25f);
		
	}
	
	public void OnEnable()
	{
		// Cleared on enable so a reused ball does not start out rising.
		isGeted = false;
	}
	
	public void getIt()
	{
		GameVars.instance.dragonballCount ++;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.dragunBul,1,false);
		isGeted = true;
		Invoke("poolIt",1.55f);
	}
	
	public void poolIt()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
}
