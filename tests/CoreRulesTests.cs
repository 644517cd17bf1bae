/*
 * Checks core game classes directly, without playing a run. The constructor resets Host and points
 * PlayerPrefs at a new temporary file, so each fact starts with an empty save. Test
 * parallelization is turned off because Host, the singletons and PlayerPrefs are static and shared
 * by every test.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The rules of the game's own core classes that every job rests on.
public class CoreRulesTests {
	/// <summary>
	/// xUnit builds a new instance for each fact, so this reset runs before every test.
	/// </summary>
	public CoreRulesTests(){
		Host.Reset();
		PlayerPrefs.filePath = Path.GetTempFileName();
	}

	[Fact]
	public void SecurePrefsRefusesAHandEditedValue(){
		SecurePrefs.keys = new[] { "KEY_0001", "KEY_0002" };
		SecurePrefs.SetInt("save1tataybadge", 40);
		Assert.Equal(40, SecurePrefs.GetInt("save1tataybadge"));
		// A raw PlayerPrefs write bypasses SecurePrefs, so SecurePrefs then reads the key as 0,
		// the same as a key that was never saved.
		PlayerPrefs.SetInt("save1tataybadge", 9999);
		Assert.Equal(0, SecurePrefs.GetInt("save1tataybadge"));
		Assert.Equal(0, SecurePrefs.GetInt("neverSaved"));
	}

	[Fact]
	public void RandomIntIncludesBothEndsAndRandomDecimalTakesReversedBounds(){
		var seen = new HashSet<int>();
		// 500 draws must hit 0, 1 and 2, which shows the upper bound is included.
		for (int i = 0; i < 500; i++) seen.Add(lorravelTools.randomInt(0, 2));
		Assert.Equal(new HashSet<int> { 0, 1, 2 }, seen);
		for (int i = 0; i < 100; i++) {
			float d = lorravelTools.randomDecimal(-0.15f, -0.25f);
			Assert.InRange(d, -0.25f, -0.15f);
		}
	}

	[Fact]
	public void PoolHandsOutNamedCopiesAndTakesThemBack(){
		GameObject holder = null, prefab = null;
		Host.LoadScene(() => {
			holder = new GameObject("prefabs");
			// The holder is inactive, so the prefab itself never runs in the scene.
			holder.SetActive(false);
			prefab = new GameObject("star");
			prefab.transform.SetParent(holder.transform);
			var pool = new GameObject("ObjectPool").AddComponent<ObjectPool>();
			pool.objectPrefabs = new[] { prefab };
			pool.amountToBuffer = new[] { 1 };
		});
		GameObject a = ObjectPool.instance.GetObjectForType("star", true, new Vector2(3, 1), 1);
		Assert.Equal("star", a.name);
		Assert.True(a.activeInHierarchy);
		Assert.Equal(3f, a.transform.position.x);
		// With a buffer of 1 and that one copy handed out, a second request gives null instead of
		// a new copy.
		Assert.Null(ObjectPool.instance.GetObjectForType("star", true, Vector2.zero, 1));
		ObjectPool.instance.PoolObject(a);
		Assert.False(a.activeSelf);
		// Pooling the copy deactivates it and makes it the same object that the next request
		// returns.
		Assert.Same(a, ObjectPool.instance.GetObjectForType("star", true, Vector2.zero, 1));
	}
}
