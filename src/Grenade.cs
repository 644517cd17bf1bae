/*
 * Launches a pooled grenade with upward and sideways force plus spin each time it is enabled. It
 * plays a bounce sound on every hit and returns itself to the pool after an explosion that the
 * first collision schedules.
 */
using UnityEngine;

public class Grenade : MonoBehaviour {
	Rigidbody2D rigidBody;
	Transform myTransform;
	bool isFirstTym;
	public bool fromBato;
	bool isDone;
	void OnEnable(){
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;	
		// The fromBato launch uses a fixed, smaller upward push. The other launch draws both
		// forces from wider random ranges.
		if (fromBato) {
			rigidBody.AddForce (Vector2.up * 40);
			rigidBody.AddForce (Vector2.right * lorravelTools.randomDecimal (255, 377));
			rigidBody.AddTorque (lorravelTools.randomDecimal(-20,-20));
		}else{
			rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(440,580));
			rigidBody.AddForce(Vector2.right *lorravelTools.randomDecimal(295,330));
			rigidBody.AddTorque(lorravelTools.randomDecimal(-20,-55));
		}

		isDone = false;
		isFirstTym = false;
	}
	public void genExplotion(){
		SoundSystem.instance.playAudioClip (SoundSystem.instance.explotion, 1, false);
		ObjectPool.instance.GetObjectForType ("explotion", true, new Vector2( myTransform.position.x,  myTransform.position.y + 1.33f), 1, false,false,"none");
		ObjectPool.instance.PoolObject (this.gameObject);
	}
	void OnCollisionEnter2D (Collision2D collision) {
		SoundSystem.instance.playAudioClip (SoundSystem.instance.bounceGrenade, 1, false);

		// isDone is reset in OnEnable, so only the first bounce of each throw schedules the
		// explosion 0.72 s later.
		if(!isDone){
			Invoke ("genExplotion", 0.72f);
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
