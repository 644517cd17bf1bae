/*
 * Bullet moved right by a fixed step of 1 each physics tick rather than by forces. It takes a life
 * from each enemy it touches without being pooled, and it returns to the pool once it reaches x
 * 8.4.
 */
using UnityEngine;

public class bulletHit2 : MonoBehaviour {


	private Transform myTransform;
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
		}
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		
		lorravelTools.moveGameObjectX(gameObject,1);
		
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
