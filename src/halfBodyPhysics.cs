/*
 * Pooled half-body debris. Each enable restores the scale recorded in Awake, clears rotation and
 * velocity, throws it up with a small random sideways push and spin, hides every child sprite and
 * drops any pending pooling. SetEnemyGameObject then shows the named child, tweens the scale to
 * zero and pools the object 3.3 seconds later.
 */
using UnityEngine;

public class halfBodyPhysics : MonoBehaviour {

	public GameObject[] sprites;
	
	Vector2 origScale;
	
	private Rigidbody2D rigidBody;
	private Transform myTransform;
	
	void Awake()
	{
		// The starting scale is kept here because the tween leaves the object at zero size, and
		// OnEnable needs the original size back.
		origScale.x = transform.localScale.x;
		origScale.y = transform.localScale.y;
	}
		
	public void OnEnable()
	{
		
		rigidBody = GetComponent<Rigidbody2D>();
		myTransform = transform;
		
		gameObject.transform.rotation = Quaternion.Euler(new Vector2(0,0));
		rigidBody.velocity = new Vector2(0, 0);

		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(720,1000));
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(-30,30));
		rigidBody.AddTorque(lorravelTools.randomDecimal(-10,10));
		
		lorravelTools.setScaleXY(gameObject,origScale.x,origScale.y);
		
		
		// All child sprites are hidden so that only the one named in SetEnemyGameObject appears.
		for (int i = 0; i <= sprites.Length - 1; i++)
		{
			sprites[i].gameObject.SetActive(false);
		}
		
		// Cancelling here keeps a timer left from an earlier life from pooling this new one early.
		CancelInvoke("poolMe");
		
	}
	
	public void SetEnemyGameObject(string theName)
	{
		// The name must match a child, since the result of Find is used without a check.
		GameObject thegameobject = gameObject.transform.Find(theName).gameObject;
		thegameobject.gameObject.SetActive(true);
		
		lorravelTools.tweenScale(gameObject,0.77f,0,0,1.75f,"expo",false);
		Invoke("poolMe",3.3f);
	}
	
	
	
	public void OnDisable()
	{
		CancelInvoke("poolMe");	
	}
	
	void poolMe()
	{
		ObjectPool.instance.PoolObject(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
