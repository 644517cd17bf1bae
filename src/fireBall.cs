/*
 * Pooled fireball that grows from a tenth of its size on each enable. It creeps right 0.09 per
 * physics tick until it reaches x 9.25, then returns to the pool.
 */
using UnityEngine;

public class fireBall : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		lorravelTools.setScaleXY(gameObject,0.1f,0.1f);
		lorravelTools.tweenScale(gameObject,2.5f,1.7f,1.77f,0.1f,"expo",true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate () {
			
			lorravelTools.moveGameObjectX(gameObject,0.09f);
			if (transform.position.x >= 9.25f)
			{
				balikSaPool();
			}
	
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);	
	}
}
