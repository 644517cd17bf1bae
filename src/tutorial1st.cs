/*
 * Runs the first-play tutorial steps. checkIf1stTutorial, setActiveTutorialArrow and both enemy
 * spawners return early once Manager.instance.taposNaAngTutorial is 1. Showing the arrow ends the
 * tutorial: 2.5 seconds later it saves a PlayerPrefs flag and sets that field to 1.
 */
using UnityEngine;

public class tutorial1st : MonoBehaviour {

	public GameObject tutorialArrow;

	public static tutorial1st instance;

	private int cnt;

	// Use this for initialization
	void Start () {
		// The static instance is set only in Start, so reading tutorial1st.instance before then
		// yields null.
		instance = FindObjectOfType(typeof(tutorial1st)) as tutorial1st;
	}

	public void checkIf1stTutorial() {
		if (Manager.instance.taposNaAngTutorial == 1)
			return;
		// Invoke finds methods by their string name, so renaming a target is not caught at compile
		// time. bonusBato appears after 0.33 s and bonusMiriam 2 s later.
		Invoke("genHelpCalTtutorial", 0.33f);
	}

	public void genHelpCalTtutorial() {
		Manager.instance.bonusBato.SetActive(true);
		Invoke("genMiriam", 2);
	}

	public void genMiriam() {
		Manager.instance.bonusMiriam.SetActive(true);
	}

	public void setActiveTutorialArrow() {
		if (Manager.instance.taposNaAngTutorial == 1)
			return;
		tutorialArrow.SetActive(true);
		Invoke("deactiveTutorialArrow", 2.5f);
	}

	private void deactiveTutorialArrow() {
		saveTUTORIAL_IS_DONE();
		tutorialArrow.SetActive(false);
	}

	public void addAddtionalEnemiesForBatoForTutorial() {
		if (Manager.instance.taposNaAngTutorial == 1)
			return;
		// cnt only ever increases, which caps this method at 20 extra spawns for the component's
		// lifetime.
		if (cnt >= 20 || GameVars.instance.BIG_BOSS_IS_ON)
			return;

		// The first roll gates spawning, so each call adds at most one enemy; the second roll
		// picks the pool type.
		if (lorravelTools.randomInt(1,3) == 1)
		{
			cnt ++;
			switch(lorravelTools.randomInt(1, 3))
			{
			case 1:
				ObjectPool.instance.GetObjectForType("enemyThief",true, Vector2.zero, 1, true, false, "none");
				break;
			case 2:
				ObjectPool.instance.GetObjectForType("enemyAdict",true, Vector2.zero, 1, true, false, "none");
				break;
			case 3:
				ObjectPool.instance.GetObjectForType("enemyKiller",true, Vector2.zero, 1, true, false, "none");
				break;
			}
		}
	}

	public void addAddtionalEnemiesForMiriamForTutorial() {
		if (Manager.instance.taposNaAngTutorial == 1)
			return;

		if (GameVars.instance.BIG_BOSS_IS_ON)
			return;

		// i runs from 0 through 7, so each call requests eight enemies and has no cap like cnt.
		for(int i = 0; i <= 7; i ++)
		{
			switch(lorravelTools.randomInt(1, 3))
			{
			case 1:
				ObjectPool.instance.GetObjectForType("enemyThief",true, Vector2.zero, 1, true, false, "none");
				break;
			case 2:
				ObjectPool.instance.GetObjectForType("enemyAdict",true, Vector2.zero, 1, true, false, "none");
				break;
			case 3:
				ObjectPool.instance.GetObjectForType("enemyKiller",true, Vector2.zero, 1, true, false, "none");
				break;
			}
		}
	}


	public void saveTUTORIAL_IS_DONE() {
		// Setting both the saved flag and the Manager field stops the tutorial in the current
		// session as well.
		PlayerPrefs.SetInt("tutotialFinish" + GameVars.instance.saveFileName, 1);
		Manager.instance.taposNaAngTutorial = 1;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
