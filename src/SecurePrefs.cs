using UnityEngine;
using System.Security.Cryptography;
using System.Text;

// Ints kept in PlayerPrefs with a check value beside them (key + "_h"), made from the keys,
// the key and the value. A value edited by hand no longer matches its check and reads as 0.
public static class SecurePrefs {

	public static string[] keys;

	static string check(string key, int value){
		string text = (keys != null ? string.Join("|", keys) : "") + "|" + key + "|" + value;
		byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(text));
		StringBuilder sb = new StringBuilder();
		foreach (byte b in hash) {
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	public static int GetInt(string key){
		if (!PlayerPrefs.HasKey(key) || !PlayerPrefs.HasKey(key + "_h")) {
			return 0;
		}
		int value = PlayerPrefs.GetInt(key);
		if (PlayerPrefs.GetString(key + "_h") != check(key, value)) {
			return 0;
		}
		return value;
	}

	public static void SetInt(string key, int value){
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.SetString(key + "_h", check(key, value));
	}
}
