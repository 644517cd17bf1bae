/*
 * A collectable that scrolls left with the ground unless paused. Taking it adds one to starCount,
 * GameBadgeCnt and the badge total, and being taken or passing x -10 returns it to ObjectPool.
 */
using UnityEngine;

public class star : MonoBehaviour {

	public float speed = -0.33f;

	void FixedUpdate () {
		if (Manager.instance.gameIsPaused || GameVars.instance.stopGroundSpeed) return;

		GameVars.instance.globalMoveX (transform, speed);

		if (transform.position.x <= -10) {
			poolIt ();
		}
	}

	// the hero touched it
	public void getIt(){
		GameVars.instance.starCount++;
		GameVars.instance.GameBadgeCnt++;
		Manager.instance.addBadge (1);
		SoundSystem.instance.playAudioClip (SoundSystem.instance.soundBonusGet, 1f, false);
		poolIt ();
	}

	public void poolIt(){
		ObjectPool.instance.PoolObject (gameObject);
	}
}
