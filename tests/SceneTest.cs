using System.IO;
using UnityEngine;

// Each test plays the example's scene from a fresh save, as a newly started game would.
public abstract class SceneTest {
	protected SceneTest(){
		Host.Reset();
		PlayerPrefs.filePath = Path.GetTempFileName();
		Application.internetReachability = NetworkReachability.NotReachable;
		GameVars.gameOverCount = 0;
		Manager.isMute = false;
		Scene.Build();
		Host.Frame();
	}

	protected static string Do(string line){
		return Commands.Run(line);
	}

	protected static void Wait(float seconds){
		Host.Run(seconds);
	}
}
