// Stand-in for the iTween tween library, which can't be had here: a small working replacement with
// MoveTo and ScaleTo and the keys the scripts spell. A tween is a component that the stand-in
// engine's frames run.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInOutBounce }
	public enum LoopType { none, pingPong }

	private bool scale;
	private Hashtable args;
	private bool begun;
	private float elapsed;
	private Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for(int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	static void Launch(GameObject target, Hashtable args, bool scale)
	{
		foreach(iTween running in target.components.OfType<iTween>().Where(t => t.scale == scale).ToArray())
		{
			Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.args = args;
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return scale ? transform.localScale : Equals(args["islocal"], true) ? transform.localPosition : transform.position; }
		set
		{
			if(scale) transform.localScale = value;
			else if(Equals(args["islocal"], true)) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		float delay = Number("delay", 0), time = Number("time", 1);
		elapsed += Time.deltaTime;
		if(elapsed < delay)
		{
			return;
		}
		if(!begun)
		{
			begun = true;
			from = Value;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float e = Ease(Math.Min(1, (elapsed - delay) / time));
		Value = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
		if(elapsed - delay < time)
		{
			return;
		}
		Value = to;
		if(Equals(args["looptype"], LoopType.pingPong))
		{
			(from, to) = (to, from);
			elapsed -= time;
			return;
		}
		Destroy(this);
		string onComplete = args["oncomplete"] as string;
		if(!string.IsNullOrEmpty(onComplete))
		{
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(onComplete);
		}
	}

	float Ease(float t)
	{
		object ease = args["easetype"];
		// With no easetype this stub eases linearly, unlike iTween, whose default is easeOutExpo;
		// its spring and bounce curves are its own formulas, not iTween's, and a name outside
		// these three types throws here.
		EaseType type = ease is string name ? Enum.Parse<EaseType>(name, true) : ease is EaseType given ? given : EaseType.linear;
		switch(type)
		{
		case EaseType.spring:
			// Overshoots the target, then settles on it.
			return 1 - (float)(Math.Pow(1 - t, 3) * Math.Cos(2.5 * Math.PI * t));
		case EaseType.easeInOutBounce:
			return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
		default:
			return t;
		}
	}

	// Falls onto the end and bounces back off it, lower each time, landing at 0.2, 0.6 and 1.
	static float Bounce(float t)
	{
		return 1 - (float)(Math.Pow(1 - t, 2) * Math.Abs(Math.Cos(2.5 * Math.PI * t)));
	}
}
