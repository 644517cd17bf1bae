/*
 * Emits menu bullet casings from pointBullet in bursts: one every 0.12 s from 2 s on, but only
 * during 1.2 s on-windows separated by 5.55 s off, so about ten per burst.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public GameObject pointBullet;
	public GameObject boomCircle;
	bool canGen;
	void Start () {
		InvokeRepeating ("genBullet", 2f, 0.12f);
		Invoke ("trueGenBul", 2);
	}
	void trueGenBul(){
		canGen = true;
		Invoke ("falseGenBul", 1.2f);

	}
	void falseGenBul(){
		canGen = false;
		Invoke ("trueGenBul", 5.55f);
	}
	void genBullet(){
		if (!canGen || GameVars.instance.notOnMainMenu) {
			return;
		}

		ObjectPool.instance.GetObjectForType ("bulletCapMenu", true, pointBullet.transform.position, 1, false,false,"none");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
