/*
 * Thrown ice bomb. Each enable launches it up and to the right with random force. On its first
 * contact with the object named BACKGROUNDS it waits 0.15 seconds, then plays the ice sound,
 * spawns an iceWave from the pool at its position and returns itself to the pool.
 */
using UnityEngine;

public class iceBomb : MonoBehaviour {

	private Rigidbody2D rigidBody;
	private Transform myTransform;
	private bool isFirstTym;
	
	private bool isDone;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{

		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		


			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(360,450));
			rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(390,420));

			
		isFirstTym = false;
		
		isDone = false;
		
		}
		
		public void genExplotion()
		{
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundIceBomb,2,false);
			ObjectPool.instance.GetObjectForType("iceWave", true, new Vector2(myTransform.position.x,myTransform.position.y),1);
			ObjectPool.instance.PoolObject(gameObject);	
		}
		
		void OnCollisionEnter2D(Collision2D collision)
		{
			// isDone keeps contacts during that delay from scheduling a second explosion; OnEnable
			// clears it so the bomb can be reused.
			if (isDone == false)
			{
				if (collision.gameObject.name == "BACKGROUNDS")
				{
				
					Invoke("genExplotion",0.15f);
					isDone = true;
				}
			}
			

		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
