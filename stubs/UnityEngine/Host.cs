// Stand-in for the Unity engine: the player loop (Host), Invoke timers, Time, Input, Instantiate's copier.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, fixedNow, fixedAccum;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Host
	{
		public static float frameTime = 1f / 60f;
		public static bool loading { get; private set; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Timer> timers = new List<Timer>();
		static int timerSeq;

		internal class Timer { public MonoBehaviour target; public string method; public double due; public float repeat; public int seq; public bool cancelled; }

		public static void Reset()
		{
			foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); timers.Clear();
			Time.now = Time.fixedNow = Time.fixedAccum = 0;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.unscaledTime = 0;
			Time.timeScale = 1; Time.fixedDeltaTime = 0.02f; Time.frameCount = 0;
			Input.pending.Clear(); Input.down.Clear();
			Physics2D.Reset();
			loading = false;
		}

		public static void LoadScene(Action build)
		{
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (var g in objects.ToArray())
				if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) if (c is Behaviour b) b.Refresh();
		}

		public static void PressKey(KeyCode k) { Input.pending.Add(k); }

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < n; i++) Frame();
		}

		/// <summary>
		/// This loop calls no LateUpdate, which Unity calls after every Update.
		/// </summary>
		public static void Frame()
		{
			Input.down = Input.pending; Input.pending = new HashSet<KeyCode>();
			double dt = frameTime * Time.timeScale;
			RunStarts();
			Time.fixedAccum += dt;
			double fdt = Time.fixedDeltaTime;
			while (Time.timeScale > 0 && Time.fixedAccum >= fdt - 1e-7)
			{
				Time.fixedAccum -= fdt;
				Time.fixedNow += fdt;
				Time.time = (float)Time.fixedNow; Time.deltaTime = (float)fdt;
				foreach (var b in behaviours.ToArray())
					if (b.live && b.started && b is MonoBehaviour) Call(b, "FixedUpdate");
				Physics2D.Step((float)fdt);
			}
			Time.now += dt;
			Time.time = (float)Time.now; Time.deltaTime = (float)dt;
			Time.unscaledDeltaTime = frameTime; Time.unscaledTime += frameTime; Time.frameCount++;
			RunTimers();
			RunStarts();
			foreach (var b in behaviours.ToArray())
				if (b.live && b.started && b is MonoBehaviour) Call(b, "Update");
			foreach (var b in behaviours.ToArray())
				if (b.live && b is Animator a) a.Advance(Time.deltaTime * a.speed);
			Input.down.Clear();
		}

		static void RunStarts()
		{
			foreach (var b in behaviours.ToArray())
				if (b.live && !b.started) { b.started = true; if (b is MonoBehaviour) Call(b, "Start"); }
		}

		static void RunTimers()
		{
			var due = timers.Where(t => t.due <= Time.now + 1e-6).OrderBy(t => t.due).ThenBy(t => t.seq).ToList();
			foreach (var t in due)
			{
				while (!t.cancelled && t.due <= Time.now + 1e-6)
				{
					if (t.repeat > 0) t.due += t.repeat; else { t.cancelled = true; timers.Remove(t); }
					Call(t.target, t.method);
				}
			}
		}

		internal static void AddTimer(MonoBehaviour mb, string method, float delay, float repeat)
		{
			timers.Add(new Timer { target = mb, method = method, due = Time.now + Math.Max(0, delay), repeat = repeat, seq = ++timerSeq });
		}
		internal static void CancelTimers(MonoBehaviour mb, string method)
		{
			foreach (var t in timers.Where(t => t.target == (object)mb && (method == null || t.method == method)).ToList())
			{ t.cancelled = true; timers.Remove(t); }
		}

		internal static void Refresh(GameObject g)
		{
			if (loading) return;
			foreach (var c in g.components.ToArray()) if (c is Behaviour b) b.Refresh();
			foreach (var ch in g.transform.children.ToArray()) Refresh(ch.gameObject);
		}

		// Message methods: instance methods of any visibility, searched up the class chain, cached per type.
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		internal static MethodInfo[] Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out var found)) return found;
			var list = new List<MethodInfo>();
			for (var t = type; t != null && t != typeof(object); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
			return methodCache[(type, name)] = list.ToArray();
		}

		internal static bool Call(Behaviour target, string name, params object[] args)
		{
			var ms = Methods(target.GetType(), name);
			var m = ms.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return false;
			Invoke(target, m, m.GetParameters().Length == 0 ? null : args);
			return true;
		}

		internal static bool Send(MonoBehaviour target, string name, object value)
		{
			var ms = Methods(target.GetType(), name);
			if (ms.Length == 0) return false;
			var m = ms.FirstOrDefault(x => x.GetParameters().Length == (value == null ? 0 : 1)) ?? ms.FirstOrDefault(x => x.GetParameters().Length <= 1);
			if (m == null) return false;
			Invoke(target, m, m.GetParameters().Length == 0 ? null : new[] { value });
			return true;
		}

		static void Invoke(object target, MethodInfo m, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
		}
	}

	// Object.Instantiate: deep copy of a hierarchy with Unity-style serialization of MonoBehaviour fields.
	static class Cloner
	{
		internal static Object Clone(Object original)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is MonoBehaviour) CopyFields(pair.Key, pair.Value, typeof(MonoBehaviour), map);
			Host.Refresh(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			map[src] = g; map[src.transform] = g.transform;
			if (!src.activeSelf) g.SetActive(false);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localScale = src.transform.localScale;
			g.transform.localRotation = src.transform.localRotation;
			foreach (var c in src.components)
			{
				if (c is Transform) continue;
				Component nc = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType(), true) : c.CloneFor(g);
				nc.gameObject = g;
				g.components.Add(nc);
				if (nc is Behaviour b) { Host.behaviours.Add(b); if (c is MonoBehaviour) b._enabled = ((Behaviour)c).enabled; }
				map[c] = nc;
			}
			foreach (var ch in src.transform.children)
			{
				var cg = CopyTree(ch.gameObject, map);
				cg.transform.SetParentRaw(g.transform);
			}
			return g;
		}

		static void CopyFields(object from, object to, Type stop, Dictionary<object, object> map)
		{
			for (var t = from.GetType(); t != null && t != stop && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (!Serializable(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
		}

		static bool Serializable(Type t)
		{
			// Any struct counts as serializable here, while Unity copies only its built-in structs
			// and those marked [Serializable]. Other struct fields therefore keep the original's
			// value in the copy here.
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericType;
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			// A null reference stays null in the copy. Unity instead gives a null field of a
			// [Serializable] class a new default instance when it copies.
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a)
			{
				var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
				return na;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) nl.Add(CopyValue(e, map));
				return nl;
			}
			var t = v.GetType();
			object n;
			try { n = Activator.CreateInstance(t, true); } catch (MissingMethodException) { n = RuntimeHelpers.GetUninitializedObject(t); }
			CopyFields(v, n, null, map);
			return n;
		}
	}
}
