/*
 * Pooled player bullet. Each enable clears its rotation and velocity, then pushes it right with a
 * random vertical spread set by the accuracy strength. An enemy hit freezes that enemy for an ice
 * bullet or takes a life otherwise, then pools the bullet. Stars are passed through, and any other
 * contact or reaching x 8.4 also pools it.
 */
using UnityEngine;

public class bulletHit : MonoBehaviour {

	private Rigidbody2D rigidBody;
	private Transform myTransform;
	
	public bool isBatoBullet;
	public bool isIceBullet;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable ()
	{
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		// Rotation and velocity are cleared first so motion left from a past use does not add to
		// this launch.
		gameObject.transform.rotation = Quaternion.Euler(new Vector2(0,0));
		rigidBody.velocity = new Vector2(0, 0);
		

		// With an accuracy strength of 50 the vertical push falls anywhere from -50 to 50, so a
		// larger value widens the spread.
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(-GameVars.instance.accuracyStrength,GameVars.instance.accuracyStrength));
		
		if (isIceBullet == true)
		{
			// Ice bullets get 1200 of rightward force instead of 3300, so they travel slower.
			rigidBody.AddForce(Vector2.right * 1200);
		}else {rigidBody.AddForce(Vector2.right * 3300);}
		
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "enemy")
		{
			Enemy thisenemy = collision.gameObject.GetComponent<Enemy>();
			
			if (isIceBullet == true)
			{
				thisenemy.setOnIce();
			}else{
			thisenemy.minusLife(gameObject,isBatoBullet,false,false,false);
			}
			
			ObjectPool.instance.PoolObject(gameObject);
			return;
		}
		
		
		if (collision.gameObject.tag == "star")
		{
			return;
		}
		
		balikSaPool();
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if (transform.position.x >= 8.4f) 
		{
			balikSaPool();	
		}
	

	}
}
