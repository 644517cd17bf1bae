using UnityEngine;
using System.Collections.Generic;

// Keeps ready copies of the prefabs so objects are reused instead of made and destroyed.
// objectPrefabs[i] gets amountToBuffer[i] copies at Awake, each named exactly like its prefab.
public class ObjectPool : MonoBehaviour {

	public static ObjectPool instance;

	public GameObject[] objectPrefabs;
	public int[] amountToBuffer;

	private List<GameObject>[] pooledObjects;
	private GameObject containerObject;

	void Awake(){
		instance = this;
		containerObject = new GameObject("ObjectPool");
		pooledObjects = new List<GameObject>[objectPrefabs.Length];
		for (int i = 0; i < objectPrefabs.Length; i++) {
			pooledObjects[i] = new List<GameObject>();
			int amount = (amountToBuffer != null && i < amountToBuffer.Length) ? amountToBuffer[i] : 0;
			for (int n = 0; n < amount; n++) {
				GameObject newObj = makeCopy(i);
				newObj.transform.SetParent(containerObject.transform);
				pooledObjects[i].Add(newObj);
			}
		}
	}

	// The copy is made while the prefab is switched off, so it does not wake until handed out.
	GameObject makeCopy(int i){
		GameObject prefab = objectPrefabs[i];
		bool wasActive = prefab.activeSelf;
		prefab.SetActive(false);
		GameObject newObj = Object.Instantiate(prefab);
		prefab.SetActive(wasActive);
		newObj.name = prefab.name;
		return newObj;
	}

	// placeSelf: the object sets its own position in OnEnable, so position is not applied.
	// setHalfBody: the copy's halfBodyPhysics shows the part named enemyName.
	public GameObject GetObjectForType(string objectType, bool onlyPooled, Vector2 position, int scale, bool placeSelf = false, bool setHalfBody = false, string enemyName = "none"){
		for (int i = 0; i < objectPrefabs.Length; i++) {
			GameObject prefab = objectPrefabs[i];
			if (prefab == null || prefab.name != objectType) {
				continue;
			}
			GameObject obj = null;
			foreach (GameObject pooled in pooledObjects[i]) {
				if (pooled != null && !pooled.activeSelf) {
					obj = pooled;
					break;
				}
			}
			if (obj == null) {
				if (onlyPooled) {
					return null;
				}
				obj = makeCopy(i);
				pooledObjects[i].Add(obj);
			}
			obj.transform.SetParent(null);
			if (!placeSelf) {
				Vector3 p = obj.transform.position;
				p.x = position.x;
				p.y = position.y;
				obj.transform.position = p;
			}
			obj.transform.localScale = prefab.transform.localScale * scale;
			obj.SetActive(true);
			if (setHalfBody) {
				obj.GetComponent<halfBodyPhysics>().SetEnemyGameObject(enemyName);
			}
			return obj;
		}
		return null;
	}

	public void PoolObject(GameObject obj){
		obj.SetActive(false);
		obj.transform.SetParent(containerObject.transform);
		for (int i = 0; i < objectPrefabs.Length; i++) {
			if (objectPrefabs[i] != null && objectPrefabs[i].name == obj.name) {
				if (!pooledObjects[i].Contains(obj)) {
					pooledObjects[i].Add(obj);
				}
				return;
			}
		}
	}
}
