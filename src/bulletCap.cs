using UnityEngine;

public class bulletCap : MonoBehaviour {

	
	private Rigidbody2D rigidBody;
	private Transform myTransform;
	
	private bool isDone;
	
	
	// Use this for initialization
	void OnEnable() 
	{

		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;

		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(1200,2500));
		// The range spans zero, so the cap may fly left or right.
		rigidBody.AddForce(Vector2.left * lorravelTools.randomDecimal(-1200,1200));
		
		// A cap pooled early on contact may still have the last enable's timer pending.
		CancelInvoke("balikSaPool");
		Invoke("balikSaPool",12);
		
		isDone = false;
		
	}
	
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		
		// Outside the main menu a cap is pooled on its first contact.
		if (GameVars.instance.notOnMainMenu == true)
		{
			ObjectPool.instance.PoolObject(gameObject);
		}
		
		if (isDone == false)
		{
			// Values 4 and 5 match no case, so about two in five landings play no sound.
			switch(lorravelTools.randomInt(1,5))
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
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
