using UnityEngine;

public class fire : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		lorravelTools.setScaleXY(gameObject,0,0);
		// Grows from zero scale to full size with an elastic tween.
		lorravelTools.tweenScale(gameObject,1.55f,1.55f,1.55f,0,"elastic",true);
		
		// Fire from a drum wave burns 12 seconds; other fire burns 5.5.
		if (GameVars.instance.isFireDrumWave
		 == true)
		 {
		 	Invoke("fadeNow",12);
		 }else{
		Invoke("fadeNow",5.5f);
		}
	}
	
	void OnDisable()
	{
		// Pending fades and pool calls are dropped so a reused fire keeps no timer from a past life.
		CancelInvoke("fadeNow");
		CancelInvoke("pool");
	}
	
	
	void fadeNow()
	{
		// Skips the fade if the object was disabled meanwhile.
		if (gameObject.activeSelf == false)return;
		lorravelTools.tweenScale(gameObject,2.25f,0.5f,0.5f,0,"expo",false);
		Invoke ("pool",2.25f);
	}
	
	public void pool()
	{
		if (gameObject.activeSelf == false)return;
		ObjectPool.instance.PoolObject(gameObject);	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
	
	}
}
