using UnityEngine;

public class explotion : MonoBehaviour {

	void OnEnable () 
	{
		
	}
	
	/// <summary>
	/// Public so something outside this class can return the explosion to the pool.
	/// </summary>
	public void balikSaPool()
	{
		
			ObjectPool.instance.PoolObject(gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
