/*
 * One pellet of a shotgun spread, moved 0.88 right per physics tick. bulletKind sets its slope: 1
 * drifts down 0.15 per tick, 2 flies straight and 3 drifts up 0.15. It takes a life from the first
 * enemy it touches and is pooled then, or when it reaches x 8.4.
 */
using UnityEngine;

public class bulletHitShotgun : MonoBehaviour {


	private Transform myTransform;
	
	public int bulletKind;
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "enemy")
		{
			Enemy thisenemy = collision.gameObject.GetComponent<Enemy>();
			thisenemy.minusLife(gameObject,false,false,false,false);
			
			balikSaPool();
		}
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		
		lorravelTools.moveGameObjectX(gameObject,0.88f);
		
		switch (bulletKind)
		{
			case 1:
				lorravelTools.moveGameObjectY(gameObject,-0.15f);
			break;
			
			case 2:
			//nothing
			break;
			
			case 3:
				lorravelTools.moveGameObjectY(gameObject,0.15f);
			break;
		}
		
		
		if (transform.position.x >= 8.4f) 
		{
			balikSaPool();	
		}
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
}
