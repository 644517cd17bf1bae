// Stand-in for the Unity engine: Debug, Application, KeyCode, PlayerPrefs, WWW, audio, renderers, Animator.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Console.WriteLine(message); }
		public static void LogException(Exception e) { Console.WriteLine(e); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string version = "1.0";
		/// <summary>
		/// A plain field that stays NotReachable until code assigns it, unlike Unity, where it is
		/// read-only and reports the device's actual network state.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
		/// <summary>
		/// Only prints a line and keeps running, whereas Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { Console.WriteLine("Application.Quit"); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class WWW
	{
		/// <summary>
		/// Spaces come out as %20 here, while Unity's EscapeURL writes them as +.
		/// </summary>
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	// Saved values live in a plain text file: key<TAB>type<TAB>value per line (i, f or s).
	public static class PlayerPrefs
	{
		static string path = "saves.txt";
		static Dictionary<string, (char type, string value)> data;

		public static string filePath { get { return path; } set { path = value; Load(); } }

		static Dictionary<string, (char, string)> Data { get { if (data == null) Load(); return data; } }

		static void Load()
		{
			data = new Dictionary<string, (char, string)>();
			if (!File.Exists(path)) return;
			foreach (var line in File.ReadAllLines(path))
			{
				var p = line.Split('\t');
				if (p.Length == 3) data[Unescape(p[0])] = (p[1][0], Unescape(p[2]));
			}
		}
		public static void Save()
		{
			var sb = new StringBuilder();
			foreach (var kv in Data) sb.Append(Escape(kv.Key)).Append('\t').Append(kv.Value.Item1).Append('\t').Append(Escape(kv.Value.Item2)).Append('\n');
			File.WriteAllText(path, sb.ToString());
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Writes the whole file on every set, so values persist at once; Unity keeps changes in
		/// memory until Save is called or the application quits.
		/// </summary>
		static void Set(string key, char type, string value) { Data[key] = (type, value); Save(); }
		static string Get(string key, char type) { return Data.TryGetValue(key, out var v) && v.Item1 == type ? v.Item2 : null; }

		public static int GetInt(string key, int defaultValue = 0) { var v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, 's') ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void DeleteAll() { Data.Clear(); Save(); }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float volume = 1f, pitch = 1f;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot { get; private set; }
		/// <summary>
		/// Only sets the flag and plays no sound; unlike Unity, isPlaying stays true after a
		/// non-looping clip's length has passed, until Stop or Pause is called.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c, float volumeScale = 1f) { lastOneShot = c; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public bool flipX, flipY;
	}

	// Clips are defined by the scene with AddState; the first one added is the default state,
	// played when the animator becomes enabled unless Play was called since it was last disabled.
	public class Animator : Behaviour
	{
		class State { public float length; public bool loop; public (float time, string method)[] events; }
		Dictionary<string, State> states = new Dictionary<string, State>();
		State state;
		int playCount;
		bool reset = true;
		public string defaultState;
		public string currentState { get; private set; }
		public float time { get; private set; }
		public float speed = 1f;
		public bool keepAnimatorStateOnDisable;

		public void AddState(string name, float length, bool loop, params (float time, string method)[] events)
		{
			states[name] = new State { length = length, loop = loop, events = events };
			if (defaultState == null) defaultState = name;
		}

		public void Play(string stateName) { if (reset || stateName != currentState) Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer, float normalizedTime)
		{
			currentState = stateName;
			reset = false;
			playCount++;
			state = stateName != null && states.TryGetValue(stateName, out var s) ? s : null;
			time = state == null || float.IsInfinity(normalizedTime) ? 0 : normalizedTime * state.length;
		}
		public void StopPlayback() { }

		internal override void OnLiveChanged()
		{
			if (!live) reset = reset || !keepAnimatorStateOnDisable;
			else if (reset && defaultState != null) Play(defaultState, -1, 0f);
		}

		internal override Component CloneFor(GameObject go)
		{
			var a = (Animator)base.CloneFor(go);
			a.states = new Dictionary<string, State>(states);
			return a;
		}

		internal void Advance(float dt)
		{
			if (state == null || dt <= 0) return;
			int count = playCount;
			float len = state.length;
			if (state.loop && len > 0)
			{
				float prev = time, cur = time + dt;
				while (cur >= len)
				{
					if (!Fire(prev, len, true, count)) return;
					cur -= len; prev = 0; time = 0;
				}
				if (!Fire(prev, cur, false, count)) return;
				time = cur;
			}
			else
			{
				if (time >= len) return;
				float prev = time, cur = Math.Min(time + dt, len);
				time = cur;
				Fire(prev, cur, cur >= len, count);
			}
		}

		bool Fire(float from, float to, bool toInclusive, int count)
		{
			foreach (var e in state.events.OrderBy(e => e.time))
			{
				if (e.time < from || e.time > to || (e.time == to && !toInclusive)) continue;
				if (gameObject.activeInHierarchy)
					foreach (var c in gameObject.components.ToArray())
						if (c is MonoBehaviour mb) Host.Send(mb, e.method, null);
				if (count != playCount || !live) return false;
			}
			return true;
		}
	}
}
