// Replacement for the iTween plug-in, written from its callers. MoveTo, RotateTo and ScaleTo add a
// tween component to the object that waits "delay" seconds (default 0), then takes it over "time"
// seconds (default 1) to "position", or to whichever of "x", "y", "z" are given, in world space
// unless "islocal" is true. RotateTo turns the z angle the short way; ScaleTo sets localScale.
// "looptype" pingPong goes to the target and back without end, loop starts again; other keys are
// ignored. A tween that ends removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Rotate, Scale }

	Kind kind;
	Hashtable args;
	float delay, time, elapsed;
	bool isLocal, running;
	LoopType loopType;
	Vector3 from, to;

	public static Hashtable Hash(params object[] keysAndValues)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
			hash[keysAndValues[i]] = keysAndValues[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	// Removes the object's tweens, waiting or running, where the object stands.
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	public static int Count(GameObject target)
	{
		return target.GetComponents<iTween>().Length;
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0f);
		tween.time = Number(args, "time", 1f);
		tween.isLocal = args["islocal"] is bool local && local;
		tween.loopType = args["looptype"] is LoopType loop ? loop : LoopType.none;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running)
		{
			running = true;
			from = Current();
			to = from;
			if (args["position"] is Vector3 position)
				to = position;
			to.x = Number(args, "x", to.x);
			to.y = Number(args, "y", to.y);
			to.z = Number(args, "z", to.z);
			if (kind == Kind.Rotate)
				to.z = from.z + ((to.z - from.z) % 360 + 540) % 360 - 180;
		}
		float done = time <= 0f ? 1f : (elapsed - delay) / time;
		if (loopType == LoopType.loop)
			done %= 1f;
		else if (loopType == LoopType.pingPong)
		{
			done %= 2f;
			if (done > 1f)
				done = 2f - done;
		}
		else if (done >= 1f)
		{
			Apply(to);
			Destroy(this);
			return;
		}
		Apply(Vector3.Lerp(from, to, done));
	}

	Vector3 Current()
	{
		if (kind == Kind.Rotate)
			return transform.localRotation.eulerAngles;
		if (kind == Kind.Scale)
			return transform.localScale;
		return isLocal ? transform.localPosition : transform.position;
	}

	void Apply(Vector3 value)
	{
		if (kind == Kind.Rotate)
			transform.localRotation = Quaternion.Euler(value);
		else if (kind == Kind.Scale)
			transform.localScale = value;
		else if (isLocal)
			transform.localPosition = value;
		else
			transform.position = value;
	}
}
