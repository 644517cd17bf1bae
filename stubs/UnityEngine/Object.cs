// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

	public class Object
	{
		static int nextId;
		internal readonly int id = ++nextId;
		internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }
		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
		public override int GetHashCode() { return id; }

		public static Object FindObjectOfType(Type t)
		{
			foreach (var go in Host.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components) if (t.IsInstanceOfType(c)) return c;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type t)
		{
			var list = new List<Object>();
			foreach (var go in Host.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components) if (t.IsInstanceOfType(c)) list.Add(c);
			return list.ToArray();
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }

		/// <summary>
		/// Destruction takes effect at once here, while Unity delays it to the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go) go.DestroyTree();
			else if (obj is Component c && !(c is Transform)) c.DestroyComponent();
			else obj.destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>
		/// Any string is compared plainly here; Unity reports an error for a tag that is not
		/// defined.
		/// </summary>
		public bool CompareTag(string t) { return tag == t; }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Host.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b) { Host.behaviours.Add(b); b.Refresh(); }
			return c;
		}

		public T GetComponent<T>() { foreach (var c in components) if (c is T t) return t; return default(T); }
		public Component GetComponent(Type t) { foreach (var c in components) if (t.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, bool inactive, List<T> list)
		{
			if (!inactive && !g.activeInHierarchy) return;
			list.AddRange(g.components.OfType<T>());
			foreach (var ch in g.transform.children.ToArray()) Collect(ch.gameObject, inactive, list);
		}
		/// <summary>
		/// Returns a match from inactive objects too, while Unity's default skips components on
		/// inactive GameObjects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool any = false;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour mb && Host.Send(mb, methodName, value)) any = true;
			if (!any) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches whole names only; Unity's Find also accepts a hierarchy path separated by '/'.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (var g in Host.objects.ToArray()) if (g.activeInHierarchy && g.name == name) return g;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var g in Host.objects.ToArray()) if (g.activeInHierarchy && g.tag == tag) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}

		internal void DestroyTree()
		{
			foreach (var ch in transform.children.ToArray()) ch.gameObject.DestroyTree();
			bool was = activeSelf;
			activeSelf = false;
			if (was) Host.Refresh(this);
			foreach (var c in components.ToArray()) { c.destroyed = true; if (c is Behaviour b) Host.behaviours.Remove(b); }
			transform.SetParent(null);
			destroyed = true;
			Host.objects.Remove(this);
			Host.timers.RemoveAll(t => t.target.gameObject == (object)this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag(string t) { return gameObject.tag == t; }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal virtual Component CloneFor(GameObject go)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
		internal void DestroyComponent()
		{
			if (this is Behaviour b) { b.enabled = false; Host.behaviours.Remove(b); }
			gameObject.components.Remove(this);
			destroyed = true;
			if (this is MonoBehaviour mb) Host.timers.RemoveAll(t => t.target == mb);
		}
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;
		internal bool live, awoken, started;
		public bool enabled { get { return _enabled; } set { if (_enabled == value) return; _enabled = value; Refresh(); } }

		internal void Refresh()
		{
			if (Host.loading || destroyed) return;
			if (!awoken && gameObject.activeInHierarchy)
			{
				awoken = true;
				if (this is MonoBehaviour) Host.Call(this, "Awake");
			}
			bool want = awoken && _enabled && gameObject.activeInHierarchy && !destroyed;
			if (want == live) return;
			live = want;
			OnLiveChanged();
		}
		internal virtual void OnLiveChanged() { }
		internal override Component CloneFor(GameObject go)
		{
			var b = (Behaviour)base.CloneFor(go);
			b.live = b.awoken = b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal override void OnLiveChanged() { Host.Call(this, live ? "OnEnable" : "OnDisable"); }

		public void Invoke(string methodName, float time) { Host.AddTimer(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddTimer(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Host.CancelTimers(this, null); }
		public void CancelInvoke(string methodName) { Host.CancelTimers(this, methodName); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		float angle;

		public Transform parent { get { return _parent; } set { SetParent(value); } }
		/// <summary>
		/// Defaults to keeping the local position, unlike Unity, whose one-argument SetParent and
		/// parent setter keep the world position.
		/// </summary>
		public void SetParent(Transform p) { SetParent(p, false); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			SetParentRaw(p);
			if (worldPositionStays) position = world;
			Host.Refresh(gameObject);
		}
		internal void SetParentRaw(Transform p)
		{
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
		}
		public Transform root { get { return _parent == null ? this : _parent.root; } }

		/// <summary>
		/// Adds the parent's position only, ignoring its rotation and scale, which Unity applies
		/// when converting between local and world space.
		/// </summary>
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		public Vector3 lossyScale
		{
			get { var s = _parent == null ? Vector3.one : _parent.lossyScale; return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z); }
		}
		float worldAngle { get { return angle + (_parent == null ? 0 : _parent.worldAngle); } }
		public Quaternion localRotation { get { return Quaternion.Euler(0, 0, angle); } set { angle = value.eulerAngles.z; } }
		public Quaternion rotation
		{
			get { return Quaternion.Euler(0, 0, worldAngle); }
			set { angle = value.eulerAngles.z - (_parent == null ? 0 : _parent.worldAngle); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public void Rotate(Vector3 eulers) { angle = Mathf.Repeat(angle + eulers.z, 360f); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		/// <summary>
		/// Adds the offset to the local position without turning it by this object's rotation,
		/// unlike Unity's default Space.Self.
		/// </summary>
		public void Translate(Vector3 v) { localPosition += v; }

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (var part in n.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
