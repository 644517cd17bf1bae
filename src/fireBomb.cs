/*
 * Thrown fire bomb. Each enable launches it up and to the right with spin, and records in GameVars
 * whether the current wave is a fire drum. On its first contact with the object named BACKGROUNDS
 * it waits 0.15 seconds, then plays the ignite sound and spawns pooled fire. A plain bomb makes
 * one patch and a fire drum makes three patches spaced 2 apart, after which the bomb returns
 * itself to the pool.
 */
using UnityEngine;

public class fireBomb : MonoBehaviour {

	private Rigidbody2D rigidBody;
	private Transform myTransform;

	
	private bool isFirstTym;
	
	public bool isFireDrum;
	
	private bool isDone;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		if (isFireDrum == true)
		{
			// Fire objects read this shared flag when enabled and burn for 12 seconds instead of
			// 5.5 when it is set.
			GameVars.instance.isFireDrumWave = true;
			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(360,450));
			rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(450,520));
			rigidBody.AddTorque(lorravelTools.randomDecimal(-20,20));
		}else {
			GameVars.instance.isFireDrumWave = false;
			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(400,550));
			rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(360,433));
			// Both bounds are equal, so a plain bomb always gets a torque of -120.
			rigidBody.AddTorque(lorravelTools.randomDecimal(-120,-120));
		}
			
		isFirstTym = false;
		
		isDone = false;
	}
	
	public void genFireWave()
	{
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundFireIgnite,2,false);
		createFire(new Vector2(myTransform.position.x,myTransform.position.y));
		ObjectPool.instance.PoolObject(gameObject);	
	}
	
	public void genWildFireWave()
	{
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundFireIgnite,3.3f,false);
		// For a bomb landing at x 3, the three patches go to 1.77, 3.77 and 5.77 once the 0.77
		// shift below is added.
		float[] thepoint = new float[]{myTransform.position.x - 2,myTransform.position.x,myTransform.position.x + 2};
	
		for (int i = 0; i <= 2; i++)
		{
			createFire(new Vector2(thepoint[i] + 0.77f,myTransform.position.y));
		}
		
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	void createFire(Vector2 pos)
	{
		// The flag is set again on landing, since a bomb spawned later may have changed it.
		GameVars.instance.isFireDrumWave = isFireDrum;
		ObjectPool.instance.GetObjectForType("fireWave", true, pos,1);
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
			// isDone makes contacts during the 0.15 second delay do nothing, so one bomb spawns
			// one set of fire; OnEnable clears it for reuse.
			if (isDone == false)
			{
				// Only the object named BACKGROUNDS triggers ignition, so hits on anything else
				// leave the bomb in flight.
				if (collision.gameObject.name == "BACKGROUNDS")
				{
				
					if (isFireDrum == true)
					{
						Invoke("genWildFireWave",0.15f);
					}else { Invoke("genFireWave",0.15f);}
					isDone = true;
				
				}
			}
			

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
