/*
 * Lets the object appear only the first time it is enabled. A PlayerPrefs key made of the save
 * file name plus save_key reads 0 until it is first set to 1.
 */
using UnityEngine;

public class showOnce : MonoBehaviour {

	public string save_key;

	// Use this for initialization
	void Start () {
	
	}

	public void  OnEnable (){
		if (PlayerPrefs.GetInt(GameVars.instance.saveFileName + save_key) == 1)
		{
			gameObject.SetActive(false);
		}
		else
		{
			PlayerPrefs.SetInt(GameVars.instance.saveFileName + save_key, 1);
		}
	}
	
	void  Update (){

	}
}
