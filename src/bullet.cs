/*
 * Pooled shell casing. Each enable kicks it up and to the left, scaled by the blow-back strength,
 * and schedules its return to the pool after five seconds. On its first collision it plays one
 * random shell sound unless it is a shotgun shell, and it drifts left with the ground while the
 * ground moves.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

	private Rigidbody2D rigidBody;
	private Transform myTransform;
	
	public bool isShotgunShell;
	
	private bool isDone;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable ()
	{
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;

		// With a strength of 1 the kick is 100 to 500 up and 25 to 150 left. A strength of 2
		// doubles both ranges.
		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(100 * GameVars.instance.blowBackBulletStrength,500 * GameVars.instance.blowBackBulletStrength));
		rigidBody.AddForce(Vector2.left * lorravelTools.randomDecimal(25 * GameVars.instance.blowBackBulletStrength,150 * GameVars.instance.blowBackBulletStrength));
		
		// The flag is cleared on every enable because pooled shells are reused; a recycled shell
		// that kept it set would land silently.
		isDone = false;
		
		Invoke("balikSaPool",5);
		
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if (isShotgunShell == true)
		{
			return;
		}

		if (isDone == false)
		{
			
			// Each of the three cases plays a different casing clip, and a value outside 1 to 3
			// plays none.
			switch(lorravelTools.randomInt(1,3))
			{
				case 1:
					SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell1,1,false);
				break;
				
				case 2:
					SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell2,1,false);
				break;
				
				case 3:
					SoundSystem.instance.playAudioClip(SoundSystem.instance.bulletShell3,1,false);
				break;
			}
			
			isDone = true;
		}
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// While the ground is stopped the shell holds its x and only physics moves it.
		if (GameVars.instance.stopGroundSpeed == true) return;
			
		GameVars.instance.globalMoveX(myTransform,-0.33f);
	}
}
