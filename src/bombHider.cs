using UnityEngine;

public class bombHider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void hideThrowBombHand()
	{
		// Hides the whole object, so anything else on it stops too.
		this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
