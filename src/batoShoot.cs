/*
 * Fires a shot that takes a life from each enemy-tagged object that is a motorcycle, is not on
 * ice, and whose x lies at or left of a threshold drawn between 1.55 and 2.25. It then calls the
 * tutorial hook, restarts the gun spark animation, spawns a pooled hit effect at the pin point and
 * plays the gun sound.
 */
using UnityEngine;

public class batoShoot : MonoBehaviour {

	public Animator gunSparkAnimator;
	public GameObject pinPoint;
	public AudioClip gunSound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void shootBato()
	{
		GameObject[] possibleEnemies = GameObject.FindGameObjectsWithTag("enemy");
			
		for (int i = 0; i <= possibleEnemies.Length - 1; i++)
		{
			// Every object tagged enemy must carry an Enemy component, because the result is used
			// without a check.
			Enemy thenemy = possibleEnemies[i].GetComponent<Enemy>();
			
			// The threshold is drawn again for each enemy. An enemy at x 2.0 is hit only when its
			// draw lands at 2.0 or above.
			if (thenemy.transform.position.x <= lorravelTools.randomDecimal(1.55f, 2.25f) && thenemy.isMotorCycle == true && thenemy.isOnIce == false)
			{
				thenemy.minusLife(this.gameObject,false,false,false,true);
			}
			
		}
		
		tutorial1st.instance.addAddtionalEnemiesForBatoForTutorial();
		
		gunSparkAnimator.Play("gunSpark",-1,0);
		
		ObjectPool.instance.GetObjectForType("bulletHitBato", true, new Vector2(pinPoint.transform.position.x,pinPoint.transform.position.y), 1);
		SoundSystem.instance.playAudioClip(gunSound,1,false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
