using UnityEngine;

/// <summary>
/// Holds no state or logic, so adding it changes no behaviour.
/// </summary>
public class wife : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
