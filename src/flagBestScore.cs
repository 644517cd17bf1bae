/*
 * Marker that slides in once the run beats the saved highscore. Every 1.55 seconds it compares
 * kills times BIG_BOSS_LEVEL minus 5 with the highscore, and once that is beaten it scrolls left
 * until it reaches x -14. reset parks it at x 12 and re-arms the check.
 */
using UnityEngine;

public class flagBestScore : MonoBehaviour {
	
	public static flagBestScore instance;
	private Transform myTransform;
	// Use this for initialization
	
	public int score;
	
	private bool canMove;
	
	public bool isDone;
	
	void Start () 
	{
		instance = FindObjectOfType(typeof(flagBestScore)) as flagBestScore;
		myTransform = transform;
		
		InvokeRepeating("checkIfNaHighscore",1.55f,1.55f);
	}
	
	void checkIfNaHighscore()
	{
		if (isDone == true)return;
		// With no positive highscore saved, the check never fires.
		if (GameVars.instance.highscore <= 0) return;
		
		// For example, 10 kills at a BIG_BOSS_LEVEL of 3 give 25, which shows the flag over a
		// highscore of 24.
		score = GameVars.instance.kills * GameVars.instance.BIG_BOSS_LEVEL - 5;
		
		if(score > GameVars.instance.highscore)
		{
			startShow();
			// Setting isDone stops later checks from calling startShow again during the run.
			isDone = true;
		}
	}
	
	public void startShow()
	{
		canMove = true;	
	}
	
	public void reset()
	{
		isDone = false;
		canMove = false;
		lorravelTools.setGameObjectX(gameObject,12,false);
	}
	// Update is called once per frame
	void Update () 
	{
	}
	
	void FixedUpdate()
	{
		if (GameVars.instance.stopGroundSpeed == true || canMove == false || myTransform.position.x <= -14) return;
		
		GameVars.instance.globalMoveX(myTransform,-0.33f);
	}
}
