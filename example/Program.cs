// The host's part of the game: builds the scene, runs the engine stand-in's loop and takes the
// player's input as typed lines (standard input, or a file given as the first argument).
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string saves = Environment.GetEnvironmentVariable("SAVES_FILE");
		if (!string.IsNullOrEmpty(saves)) PlayerPrefs.filePath = saves;
		Scene.Build();
		Host.Frame();

		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		bool echo = args.Length > 0 || Console.IsInputRedirected;
		string line;
		while ((line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (echo) Console.WriteLine("> " + line);
			string output = Commands.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}

public static class Commands
{
	// A typed line is a press of a button. On the store object only these are buttons; its answers
	// come from the billing stand-in alone, and badges from stars and the rewarded video.
	static readonly string[] storeButtons = { "Purchase", "Restore", "Refresh", "getProducts" };

	/// <summary>Runs one command line; returns what it prints (the screen, or an error).</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		switch (words[0])
		{
			case "wait":
				if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					return "usage: wait <seconds>";
				Host.Run(seconds);
				return "";
			case "key":
				if (words.Length < 2 || !Enum.TryParse(words[1], true, out KeyCode key))
					return "usage: key <KeyCode>";
				Host.PressKey(key);
				Host.Frame();
				return "";
			case "online":
				if (words.Length < 2 || (words[1] != "on" && words[1] != "off"))
					return "usage: online on|off";
				Application.internetReachability = words[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				return "";
			case "screen":
				return Screen();
		}
		if (words.Length < 2) return "usage: <object> <method> [arg] | wait <s> | key <KeyCode> | online on|off | screen";
		if (words[0] == "InAppPurchase" ? Array.IndexOf(storeButtons, words[1]) < 0 : words[0] == "Manager" && (words[1] == "addBadge" || words[1] == "watchAdsReward"))
			return "refused: " + words[0] + " " + words[1] + " is not a button the player can press";
		GameObject target = GameObject.Find(words[0]);
		if (target == null) return "no active object named " + words[0];
		// A button that closes its screen calls GameObject.SetActive(false) itself.
		if (words[1] == "SetActive" && words.Length > 2 && words[2] == "false") { target.SetActive(false); return ""; }
		if (words.Length > 2) target.SendMessage(words[1], Arg(words[2]));
		else target.SendMessage(words[1]);
		return "";
	}

	static object Arg(string s)
	{
		if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (bool.TryParse(s, out bool b)) return b;
		return s;
	}

	/// <summary>What the screen shows, as text.</summary>
	public static string Screen()
	{
		var sb = new StringBuilder();
		var F = CultureInfo.InvariantCulture;
		sb.Append("screens:");
		foreach (GameObject s in Scene.screens)
			if (s.activeInHierarchy) sb.Append(' ').Append(s.name);
		sb.AppendLine();
		foreach (var t in Scene.texts)
			if (t.gameObject.activeInHierarchy) sb.AppendLine("  " + t.gameObject.name + ": " + t.text);

		GameVars gv = GameVars.instance;
		Duterte hero = gv.duterte;
		if (hero.gameObject.activeInHierarchy)
			sb.AppendLine(string.Format(F, "hero: x {0:0.00}, {1}, gun {2}{3}", hero.transform.position.x,
				hero.mySpriteAnimation.currentState, ShopManager.instance.guns[gv.weaponKind].name, hero.isDead ? ", dead" : ""));
		foreach (GameObject e in GameObject.FindGameObjectsWithTag("enemy"))
		{
			Enemy enemy = e.GetComponent<Enemy>();
			sb.AppendLine(string.Format(F, "enemy: {0} x {1:0.00} life {2}{3}{4}", e.name, e.transform.position.x, enemy.life,
				enemy.isDead ? ", dead" : "", enemy.isOnIce ? ", frozen" : ""));
		}
		var items = new StringBuilder();
		foreach (string tag in new[] { "bonusWeapon", "bonusBato", "bonusMiriam", "bonusCayatano", "star", "dragonbull" })
			foreach (GameObject g in GameObject.FindGameObjectsWithTag(tag))
				items.Append(string.Format(F, " {0} x {1:0.00}", g.name, g.transform.position.x));
		if (items.Length > 0) sb.AppendLine("items:" + items);
		var buttons = new StringBuilder();
		foreach (GameObject b in Scene.buttons)
			if (b.activeInHierarchy && b.transform.localScale.x > 0) buttons.Append(' ').Append(b.name);
		if (buttons.Length > 0) sb.AppendLine("buttons:" + buttons);
		Manager.BigBossSettings boss = Manager.instance.bigBossSettings;
		if (boss.bigBossStats.activeInHierarchy)
			sb.AppendLine(string.Format(F, "boss bar: {0} {1:0.00}", boss.bigbossLevelTxt.text, boss.healthBarFill.fillAmount));
		sb.Append(string.Format(F, "meters {0}, kills {1}, magazine {2}, badges {3}, score {4}, best {5}",
			gv.meters, gv.kills, gv.isInfiniteMagazine ? "inf" : gv.magazine.ToString(F), Manager.instance.TATAY_BADGE, gv.score, gv.highscore));
		return sb.ToString();
	}
}
