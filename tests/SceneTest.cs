using System.IO;
using UnityEngine;

// Each test plays the example's scene from a fresh save, as a newly started game would.
public abstract class SceneTest {
	protected static GameVars G => GameVars.instance;
	protected static Manager M => Manager.instance;

	protected SceneTest(){
		PlayerPrefs.filePath = Path.GetTempFileName();
		Application.internetReachability = NetworkReachability.NotReachable;
		Random.InitState(7);
		Relaunch();
	}

	// The game started anew on the same save.
	protected static void Relaunch(){
		Host.Reset();
		GameVars.gameOverCount = 0;
		Manager.isMute = false;
		Scene.Build();
		Host.Frame();
	}

	protected static GameObject Screen(string name){
		return Scene.screens.Find(s => s.name == name);
	}

	protected static string Do(string line){
		return Commands.Run(line);
	}

	// A purchase that the store pays (only a test can make it pay), online, and its answer.
	protected static void BuyBadges(string product){
		Do("online on");
		Sdkbox.IAP.payNextPurchaseForTest(UnityEngine.Object.FindObjectOfType<Sdkbox.IAP>());
		Do("InAppPurchase Purchase " + product);
		Wait(1.5f);
	}

	protected static void Wait(float seconds){
		Host.Run(seconds);
	}
}
