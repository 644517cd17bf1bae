using UnityEngine;

public class iceWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Public so something outside this class can return the wave to the pool.
	/// </summary>
	public void balikSaPool()
	{
		ObjectPool.instance.PoolObject(gameObject);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
