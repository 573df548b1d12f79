// Stand-in for the iTween tweening asset: tweens linearly after a delay, no easing curves.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutQuad, easeOutCubic, easeOutBack }
	public enum LoopType { pingPong }

	enum Kind { Move, Rotate, Look, Audio, Scale }

	Kind kind;
	Hashtable args;
	float delay, time, elapsed;
	bool looping, started;
	// Positions, scales, or volumes in x.
	Vector3 from, to, originalScale;
	Quaternion fromRotation, toRotation;
	AudioSource source;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }

	public static void LookTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Look); }

	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Audio); }

	// Jumps to the given factors of the current scale and returns to it.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, Kind.Scale);
		tween.from = tween.Scaled();
		tween.to = tween.originalScale;
		target.transform.localScale = tween.from;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, args, Kind.Scale);
		tween.from = tween.originalScale;
		tween.to = tween.Scaled();
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.End();
	}

	// A new tween replaces a running one of the same kind; a replaced scale tween first gives back
	// the scale it started from, so repeated pulses do not grow the object.
	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (!old.enabled || old.kind != kind)
				continue;
			if (kind == Kind.Scale)
				target.transform.localScale = old.originalScale;
			old.End();
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		// Only delay, time, looptype and each kind's own keys are read. Other keys such as
		// oncomplete do nothing in this stub, unlike iTween, which calls the named method when the
		// tween ends.
		tween.args = args;
		tween.delay = tween.Number("delay", 0f);
		tween.time = tween.Number("time", 1f);
		tween.looping = args["looptype"] is LoopType;
		tween.originalScale = target.transform.localScale;
		return tween;
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Scaled()
	{
		// In this stub x, y and z multiply the starting scale, while iTween takes them as the
		// scale's own values.
		return new Vector3(originalScale.x * Number("x", 1f), originalScale.y * Number("y", 1f), originalScale.z * Number("z", 1f));
	}

	static Vector3 Point(object value)
	{
		Transform t = value as Transform;
		return t ? t.position : (Vector3)value;
	}

	void End()
	{
		enabled = false;
		Destroy(this);
	}

	// Takes the start values once the delay is over.
	void Begin()
	{
		started = true;
		switch (kind)
		{
		case Kind.Move:
			from = transform.position;
			to = Point(args["position"]);
			break;
		case Kind.Rotate:
			fromRotation = transform.rotation;
			Transform t = args["rotation"] as Transform;
			toRotation = t ? t.rotation : Quaternion.Euler((Vector3)args["rotation"]);
			break;
		case Kind.Look:
			fromRotation = transform.rotation;
			toRotation = Quaternion.LookRotation(Point(args["looktarget"]) - transform.position);
			break;
		case Kind.Audio:
			source = GetComponent<AudioSource>();
			from.x = source ? source.volume : 0f;
			to.x = Number("volume", 1f);
			break;
		}
	}

	void Update()
	{
		float step = Time.deltaTime;
		if (delay > 0f)
		{
			delay -= step;
			if (delay > 0f)
				return;
			step = -delay;
		}
		if (!started)
			Begin();
		elapsed += step;
		float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		switch (kind)
		{
		case Kind.Move:
			transform.position = Vector3.Lerp(from, to, t);
			break;
		case Kind.Scale:
			transform.localScale = Vector3.Lerp(from, to, t);
			break;
		case Kind.Audio:
			if (source)
				source.volume = Mathf.Lerp(from.x, to.x, t);
			break;
		default:
			transform.rotation = Quaternion.Slerp(fromRotation, toRotation, t);
			break;
		}
		if (t < 1f)
			return;
		if (!looping)
		{
			End();
			return;
		}
		// pingPong: back the other way, forever.
		Vector3 v = from;
		from = to;
		to = v;
		Quaternion q = fromRotation;
		fromRotation = toRotation;
		toRotation = q;
		elapsed = 0f;
	}
}
