/*
 * Pooled rocket that starts at zero speed and speeds up by 0.015 each physics tick. While enabled
 * it leaves pooled smoke 1.5 behind it every 0.025 seconds. Touching an enemy plays an explosion
 * sound and spawns an explosion 1.5 ahead; any collision pools the rocket, as does reaching x 8.4.
 */
using UnityEngine;

public class rocket : MonoBehaviour {

	// Use this for initialization
		private Rigidbody2D rigidBody;
	private Transform myTransform;
	private float speed;
	void Start () {
	
	}
	
	void OnEnable()
	{
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		gameObject.transform.rotation = Quaternion.Euler(new Vector2(0,0));
		
		speed = 0;
		
		// Cancelling first keeps a second repeating smoke timer from starting when the rocket is
		// enabled again.
		CancelInvoke("genSmk");
		
		InvokeRepeating("genSmk",0.025f,0.025f);
		
	}
	
	void OnDisable()
	{
		// Stops the smoke while the rocket sits in the pool.
		CancelInvoke("genSmk");
	}
		
	void genSmk()
	{
		ObjectPool.instance.GetObjectForType("smoke", true, new Vector2(transform.position.x  - 1.5f,transform.position.y),1);
	
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "enemy")
		{
	SoundSystem.instance.playAudioClip(SoundSystem.instance.explotion,1, false);
	ObjectPool.instance.GetObjectForType("explotion", true, new Vector2(myTransform.position.x  + 1.5f,myTransform.position.y),1);
	ObjectPool.instance.PoolObject(gameObject);
		}		
			
			balikSaPool();
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	
	// Update is called once per frame
	void FixedUpdate () {
		
		if (transform.position.x >= 8.4f) 
		{
			balikSaPool();	
		}
		
	// Speed grows linearly, so after 20 ticks the rocket moves 0.3 per tick.
	speed = speed + 0.015f;
		lorravelTools.moveGameObjectX(gameObject,speed);
	}
	
	void Update () {
	
	}
}
