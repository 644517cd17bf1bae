/*
 * Pooled head debris. Each enable clears rotation and velocity, tosses the head with a random up,
 * sideways and spin impulse, and pools it 3.3 seconds later. Every collision plays a quiet bounce
 * sound.
 */
using UnityEngine;

public class head : MonoBehaviour {


	private Rigidbody2D rigidBody;
	private Transform myTransform;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void OnEnable()
	{
		
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		gameObject.transform.rotation = Quaternion.Euler(new Vector2(0,0));
		rigidBody.velocity = new Vector2(0, 0);

		// The upward force ranges from 77 to 330 and the sideways force from -200 to 200, so heads
		// may fly either way.
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(77,330));
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(-200,200));
		rigidBody.AddTorque(lorravelTools.randomDecimal(-50,50));
		
		Invoke("balikSaPool",3.3f);
		
	}
	
	
	void OnCollisionEnter2D(Collision2D collision)
	{
	
	SoundSystem.instance.playAudioClip(SoundSystem.instance.bounce,0.2f,false);
	}
	
	public void balikSaPool()
	{
		
		ObjectPool.instance.PoolObject(gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
