/*
 * Static helpers with no state of their own. Many of them read a transform's position or scale
 * into a local Vector3, change one or two parts and write it back, because these properties return
 * struct copies. The tween helpers hand their arguments to iTween.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// Small helpers shared by every script: random numbers, positions, scales, tweens, colliders.
// Tween bools: tweenScale's last bool and tweenPosition's arg7 = ignoreTimeScale (run on real time),
// tweenPosition's arg8 = isLocal (callers pass localPosition values), arg9 = message sent to the
// object when the tween ends ("none" = no message).
public static class lorravelTools {

	// Both ends included: randomInt(1,2) gives 1 or 2.
	public static int randomInt(int min, int max){
		// The int Random.Range leaves out max, hence the + 1, so randomInt(0, count - 1), as
		// BonusItem uses it, can pick any index of a list.
		return Random.Range(min, max + 1);
	}

	// Bounds may come in either order or be equal.
	public static float randomDecimal(float a, float b){
		if (a > b) {
			float t = a; a = b; b = t;
		}
		// randomDecimal(0.1f, -0.1f) is swapped to (-0.1, 0.1), the kind of symmetric range
		// VibrateGameObj passes.
		return Random.Range(a, b);
	}

	public static bool checkInternet(){
		// Tells only whether the device has some network reachable, not that any server answers.
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static void setGameObjectX(GameObject obj, float x, bool isLocal = false){
		// isLocal works relative to the parent. For an object with no parent, both branches give
		// the same result.
		if (isLocal) {
			Vector3 p = obj.transform.localPosition; p.x = x; obj.transform.localPosition = p;
		} else {
			Vector3 p = obj.transform.position; p.x = x; obj.transform.position = p;
		}
	}

	public static void setGameObjectY(GameObject obj, float y, bool isLocal = false){
		if (isLocal) {
			Vector3 p = obj.transform.localPosition; p.y = y; obj.transform.localPosition = p;
		} else {
			Vector3 p = obj.transform.position; p.y = y; obj.transform.position = p;
		}
	}

	public static void setGameObjectXY(GameObject obj, float x, float y, bool isLocal = false){
		if (isLocal) {
			Vector3 p = obj.transform.localPosition; p.x = x; p.y = y; obj.transform.localPosition = p;
		} else {
			Vector3 p = obj.transform.position; p.x = x; p.y = y; obj.transform.position = p;
		}
	}

	public static void setTransformX(Transform t, float x){
		Vector3 p = t.position; p.x = x; t.position = p;
	}

	public static void moveGameObjectX(GameObject obj, float dx){
		// dx is added once per call with no time factor, so the distance per second depends on how
		// often the caller runs.
		Vector3 p = obj.transform.position; p.x += dx; obj.transform.position = p;
	}

	public static void moveGameObjectY(GameObject obj, float dy){
		Vector3 p = obj.transform.position; p.y += dy; obj.transform.position = p;
	}

	public static void moveTransformY(Transform t, float dy){
		Vector3 p = t.position; p.y += dy; t.position = p;
	}

	public static void setScaleX(GameObject obj, float x){
		Vector3 s = obj.transform.localScale; s.x = x; obj.transform.localScale = s;
	}

	public static void setScaleY(GameObject obj, float y){
		Vector3 s = obj.transform.localScale; s.y = y; obj.transform.localScale = s;
	}

	public static void setScaleXY(GameObject obj, float x, float y){
		Vector3 s = obj.transform.localScale; s.x = x; s.y = y; obj.transform.localScale = s;
	}

	public static void tweenScale(GameObject obj, float time, float x, float y, float delay, string easeType, bool ignoreTimeScale){
		// z keeps the current local scale, so only x and y are tweened.
		iTween.ScaleTo(obj, new Vector3(x, y, obj.transform.localScale.z), time, delay, easeType, ignoreTimeScale);
	}

	public static void tweenPosition(GameObject obj, float time, float x, float y, float delay, string easeType, bool ignoreTimeScale, bool isLocal, string onComplete){
		// z is read in the same space that isLocal selects, so the tween leaves depth where it is.
		float z = isLocal ? obj.transform.localPosition.z : obj.transform.position.z;
		iTween.MoveTo(obj, new Vector3(x, y, z), time, delay, easeType, ignoreTimeScale, isLocal, onComplete == "none" ? null : onComplete);
	}

	public static void fadeAlpha(GameObject obj, float time, float alpha, float delay){
		iTween.FadeTo(obj, alpha, time, delay);
	}

	// The colour comes in 0..255 values.
	public static void changeColorImage(Color color, Image image){
		// Example: Color(255, 128, 0, 255) becomes (1, about 0.5, 0, 1). Values already in 0..1
		// would come out nearly black and almost transparent.
		image.color = new Color(color.r / 255f, color.g / 255f, color.b / 255f, color.a / 255f);
	}

	public static void disableEnableColliders2D(bool enable, GameObject obj){
		// The true argument also reaches colliders on inactive children, so they already have the
		// new state when switched on later.
		foreach (Collider2D c in obj.GetComponentsInChildren<Collider2D>(true)) {
			c.enabled = enable;
		}
	}

	public static void RandomizeStringArrayList(List<string> list){
		// In-place Fisher–Yates shuffle: step i swaps position i with a random j from 0 to i, so
		// every order is equally likely. Lists of 0 or 1 items stay unchanged.
		for (int i = list.Count - 1; i > 0; i--) {
			int j = Random.Range(0, i + 1);
			string t = list[i]; list[i] = list[j]; list[j] = t;
		}
	}

	public static void rotate2d(float angle, GameObject obj){
		// Sets the absolute z angle and drops any x or y rotation.
		obj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
	}

	public static void rotateGameObjectLookingOnPoint(Transform obj, Transform target){
		float dx = target.position.x - obj.position.x;
		float dy = target.position.y - obj.position.y;
		// Atan2 gives the angle from obj to target, with 0 along +x. A target straight above gives
		// 90, turning the object's +x side toward it, and the same position gives 0.
		obj.rotation = Quaternion.Euler(new Vector3(0, 0, Mathf.Atan2(dy, dx) * Mathf.Rad2Deg));
	}
}
