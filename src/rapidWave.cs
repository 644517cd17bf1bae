/*
 * Pooled wave shot that appears at the object tagged rapidWavePoint. Each physics tick it turns
 * toward the object tagged rapidWaveDirectionPoint, moves right at a slowly rising speed and
 * vertically at a decaying speed, and grows from 55% of its Awake scale back to full. It returns
 * to the pool at x 9.7.
 */
using UnityEngine;

public class rapidWave : MonoBehaviour {

	// Use this for initialization
	
	Transform myTransform;
	
	public float speedXOrig = 0.33f;
	float speedX;
	float speedY;
	int timing;
	
	public float origScale;
	public float myScale;
	
	bool followON;
	
	float speedYDecelerate;
	
	void Awake()
	{
	
		myTransform = transform;
		origScale = transform.localScale.x;
	}
	
	public void OnEnable () 
	{
		followON = false;
		
		speedX = speedXOrig;
		
		myScale = origScale * 0.55f;
		
		lorravelTools.setGameObjectXY(gameObject, GameObject.FindWithTag("rapidWavePoint").transform.position.x,GameObject.FindWithTag("rapidWavePoint").transform.position.y,false);
		
		speedY = lorravelTools.randomDecimal(-0.2f,0.33f);
		
		// When randomInt returns 1, the vertical speed is redrawn until it lies outside -0.12 to
		// 0.15, which forces a steeper path.
		if (lorravelTools.randomInt(1,2) == 1)
		{
			while (speedY >= -0.12f && speedY <= 0.15f)
			{
				speedY = lorravelTools.randomDecimal(-0.2f,0.33f);
			}
		}
		lorravelTools.setScaleXY(gameObject, myScale,myScale);
		
		// Each tick adds -4.9% of the starting speed. A start of 0.2 falls by 0.0098 per tick and
		// crosses zero after about 20 ticks.
		speedYDecelerate = speedY * 0.049f * -1;
		
		lorravelTools.rotate2d(speedY,gameObject);
		
	
	}
	
	void FixedUpdate() 
	{
		
		lorravelTools.rotateGameObjectLookingOnPoint(transform,GameObject.FindGameObjectWithTag("rapidWaveDirectionPoint").transform);
		
		speedY = speedY + speedYDecelerate;
		speedX = speedX + 0.00067f;
		
		
		lorravelTools.moveGameObjectY(gameObject,speedY);
		lorravelTools.moveGameObjectX(gameObject,speedX);
	
		
		if(myScale <= origScale)
		{
			// With an Awake scale of 1, the wave reaches 1.012 after six ticks and stays there,
			// because growth stops once it is past the original scale.
			myScale = myScale + 0.077f;
		}
		lorravelTools.setScaleXY(gameObject, myScale,myScale);
		
		if  (gameObject.transform.position.x >= 9.7f) 
		{
			ObjectPool.instance.PoolObject(gameObject);
		}
	
	}
	
}
