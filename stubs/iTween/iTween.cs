// Stand-in for the iTween tweening plug-in: a tween is a component added to the target GameObject.
// Each tween waits its delay, then changes the value every frame (game time, or real time when
// ignoreTimeScale) in a straight line (ease names are accepted and ignored) until its time is up,
// then disables itself. When a tween starts it stops the running tweens of the same kind on that
// object, so a delayed tween queued behind a running one takes over only when its delay is over.
// Pause()/Resume() stop all tweens where they are / let them go on.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum Kind { Scale, Move, Fade }

	static readonly List<iTween> tweens = new List<iTween>();

	public Kind kind;
	public float time, delay;
	public bool ignoreTimeScale, isLocal, isPaused, isRunning;
	public string easeType, onComplete;
	public Vector3 to;
	public float alpha;

	float elapsed;
	Vector3 from;
	readonly List<SpriteRenderer> sprites = new List<SpriteRenderer>();
	readonly List<Graphic> graphics = new List<Graphic>();
	readonly List<float> fromAlphas = new List<float>();

	public static iTween ScaleTo(GameObject target, Vector3 to, float time, float delay, string easeType = "linear", bool ignoreTimeScale = false)
	{
		iTween t = Add(target, Kind.Scale, time, delay, easeType, ignoreTimeScale);
		t.to = to;
		return t.Kick();
	}

	public static iTween MoveTo(GameObject target, Vector3 to, float time, float delay, string easeType = "linear", bool ignoreTimeScale = false, bool isLocal = false, string onComplete = null)
	{
		iTween t = Add(target, Kind.Move, time, delay, easeType, ignoreTimeScale);
		t.to = to;
		t.isLocal = isLocal;
		t.onComplete = onComplete;
		return t.Kick();
	}

	public static iTween FadeTo(GameObject target, float alpha, float time, float delay)
	{
		iTween t = Add(target, Kind.Fade, time, delay, "linear", false);
		t.alpha = alpha;
		return t.Kick();
	}

	public static void Pause()
	{
		foreach (iTween t in tweens) t.isPaused = true;
	}

	public static void Resume()
	{
		foreach (iTween t in tweens) t.isPaused = false;
	}

	static iTween Add(GameObject target, Kind kind, float time, float delay, string easeType, bool ignoreTimeScale)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind; t.time = time; t.delay = delay; t.easeType = easeType; t.ignoreTimeScale = ignoreTimeScale;
		tweens.Add(t);
		return t;
	}

	// A tween with no delay starts at once; with no time it also ends at once.
	iTween Kick()
	{
		if (delay <= 0f) Begin();
		if (isRunning && time <= 0f) Finish();
		return this;
	}

	void Begin()
	{
		foreach (iTween other in tweens.ToArray())
			if (other != this && other.isRunning && other.kind == kind && other.gameObject == gameObject) other.Stop();
		isRunning = true;
		elapsed = 0f;
		if (kind == Kind.Scale) from = transform.localScale;
		else if (kind == Kind.Move) from = isLocal ? transform.localPosition : transform.position;
		else
		{
			sprites.Clear(); graphics.Clear(); fromAlphas.Clear();
			foreach (SpriteRenderer s in GetComponentsInChildren<SpriteRenderer>(true)) { sprites.Add(s); fromAlphas.Add(s.color.a); }
			foreach (Graphic g in GetComponentsInChildren<Graphic>(true)) { graphics.Add(g); fromAlphas.Add(g.color.a); }
		}
	}

	void Update()
	{
		if (isPaused || !tweens.Contains(this)) return;
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!isRunning)
		{
			delay -= dt;
			if (delay > 0f) return;
			Begin();
			dt = -delay;
		}
		elapsed += dt;
		if (elapsed >= time) Finish();
		else Apply(elapsed / time);
	}

	void Apply(float k)
	{
		if (kind == Kind.Scale) transform.localScale = Vector3.Lerp(from, to, k);
		else if (kind == Kind.Move)
		{
			if (isLocal) transform.localPosition = Vector3.Lerp(from, to, k);
			else transform.position = Vector3.Lerp(from, to, k);
		}
		else
		{
			int i = 0;
			foreach (SpriteRenderer s in sprites) { Color c = s.color; c.a = Mathf.Lerp(fromAlphas[i++], alpha, k); s.color = c; }
			foreach (Graphic g in graphics) { Color c = g.color; c.a = Mathf.Lerp(fromAlphas[i++], alpha, k); g.color = c; }
		}
	}

	void Finish()
	{
		Apply(1f);
		Stop();
		if (!string.IsNullOrEmpty(onComplete)) gameObject.SendMessage(onComplete);
	}

	void Stop()
	{
		isRunning = false;
		tweens.Remove(this);
		enabled = false;
	}
}
