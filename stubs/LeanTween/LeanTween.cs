// Stand-in for LeanTween, the tweening library: a small working tweener. A tween goes from the object's
// value when it starts to the target in `time` seconds of game time, one step each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This stub's enum has only these seven values; LeanTween's own LeanTweenType also has others,
/// such as linear and easeOutQuad.
/// </summary>
public enum LeanTweenType { once, pingPong, easeInQuad, easeOutSine, easeInSine, easeOutExpo, easeOutElastic }

public class LTDescr
{
	internal GameObject target;
	internal char property;    // 'p' position, 'r' euler angles, 's' local scale
	internal bool[] axes;
	internal Vector3 from, to;
	internal float time, passed;
	internal Delegate ease;
	internal int repeat;
	internal bool pingPong, done;
}

public static class LeanTween
{
	internal static readonly List<LTDescr> tweens = new List<LTDescr>();
	static readonly bool[] Y = { false, true, false }, Z = { false, false, true }, XYZ = { true, true, true };

	public static LTDescr move(GameObject go, Vector3 to, float time, Hashtable options = null) => Add(go, 'p', XYZ, to, time, options);
	public static LTDescr moveY(GameObject go, float to, float time, Hashtable options = null) => Add(go, 'p', Y, new Vector3(0, to, 0), time, options);
	public static LTDescr moveZ(GameObject go, float to, float time, Hashtable options = null) => Add(go, 'p', Z, new Vector3(0, 0, to), time, options);
	public static LTDescr rotate(GameObject go, Vector3 to, float time, Hashtable options = null) => Add(go, 'r', XYZ, to, time, options);
	public static LTDescr rotateY(GameObject go, float to, float time, Hashtable options = null) => Add(go, 'r', Y, new Vector3(0, to, 0), time, options);
	public static LTDescr rotateZ(GameObject go, float to, float time, Hashtable options = null) => Add(go, 'r', Z, new Vector3(0, 0, to), time, options);
	public static LTDescr scale(GameObject go, Vector3 to, float time, Hashtable options = null) => Add(go, 's', XYZ, to, time, options);

	public static void cancel(GameObject go)
	{
		foreach (LTDescr tween in tweens) if (tween.target == go) tween.done = true;
	}

	static LTDescr Add(GameObject go, char property, bool[] axes, Vector3 to, float time, Hashtable options)
	{
		var tween = new LTDescr { target = go, property = property, axes = axes, from = Get(go, property), to = to, time = time };
		if (property == 'r') tween.from = new Vector3(Half(tween.from.x), Half(tween.from.y), Half(tween.from.z));
		if (options != null)
		{
			object ease = options["ease"];
			tween.ease = ease as Delegate ?? (ease is LeanTweenType type ? Ease(type) : null);
			if (options["repeat"] is int repeat) tween.repeat = repeat;
			tween.pingPong = options["loopType"] is LeanTweenType loop && loop == LeanTweenType.pingPong;
		}
		tweens.Add(tween);
		return tween;
	}

	// An angle from 0..360 as -180..180, so that a turn to a small target goes the short way.
	static float Half(float angle) => angle > 180 ? angle - 360 : angle;

	static Func<float, float, float, float> Ease(LeanTweenType type)
	{
		switch (type)
		{
			case LeanTweenType.easeInQuad: return easeInQuad;
			case LeanTweenType.easeOutSine: return easeOutSine;
			case LeanTweenType.easeInSine: return easeInSine;
			case LeanTweenType.easeOutExpo: return easeOutExpo;
			case LeanTweenType.easeOutElastic: return easeOutElastic;
			default: return null;
		}
	}

	static Vector3 Get(GameObject go, char property) =>
		property == 'p' ? go.transform.position : property == 'r' ? go.transform.eulerAngles : go.transform.localScale;

	// One frame of every tween; a tween on a destroyed object ends.
	internal static void update(float deltaTime)
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			if (tween.done || tween.target == null) { tween.done = true; continue; }
			tween.passed += deltaTime;
			float t = tween.time <= 0 ? 1 : Math.Min(1, tween.passed / tween.time);
			Vector3 value = Get(tween.target, tween.property);
			value.x = tween.axes[0] ? Step(tween, tween.from.x, tween.to.x, t) : value.x;
			value.y = tween.axes[1] ? Step(tween, tween.from.y, tween.to.y, t) : value.y;
			value.z = tween.axes[2] ? Step(tween, tween.from.z, tween.to.z, t) : value.z;
			if (tween.property == 'p') tween.target.transform.position = value;
			else if (tween.property == 'r') tween.target.transform.eulerAngles = value;
			else tween.target.transform.localScale = value;
			if (t < 1) continue;
			if (tween.repeat == 0) { tween.done = true; continue; }
			if (tween.repeat > 0) tween.repeat--;
			tween.passed = 0;
			if (tween.pingPong) (tween.from, tween.to) = (tween.to, tween.from);
		}
		tweens.RemoveAll(tween => tween.done);
	}

	static float Step(LTDescr tween, float start, float end, float t)
	{
		if (tween.ease == null) return start + (end - start) * t;
		if (tween.ease is Func<float, float, float, float> ease) return ease(start, end, t);
		return (float)tween.ease.DynamicInvoke(start, end, t);
	}

	static float easeInQuad(float start, float end, float t) => start + (end - start) * t * t;
	static float easeInSine(float start, float end, float t) => end - (end - start) * (float)Math.Cos(t * Math.PI / 2);
	static float easeOutExpo(float start, float end, float t) => t >= 1 ? end : start + (end - start) * (1 - (float)Math.Pow(2, -10 * t));

	public static float easeOutSine(float start, float end, float t) => start + (end - start) * (float)Math.Sin(t * Math.PI / 2);

	public static float easeOutElastic(float start, float end, float t)
	{
		if (t <= 0 || t >= 1) return t <= 0 ? start : end;
		const float period = 0.3f;
		return end + (end - start) * (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4) * 2 * Math.PI / period));
	}

	const float overshoot = 1.70158f;
	public static float easeInBack(float start, float end, float t) => start + (end - start) * t * t * ((overshoot + 1) * t - overshoot);

	public static float easeOutBack(float start, float end, float t)
	{
		t -= 1;
		return start + (end - start) * (t * t * ((overshoot + 1) * t + overshoot) + 1);
	}

	public static float easeOutBounce(float start, float end, float t)
	{
		float d = end - start;
		if (t < 1 / 2.75f) return start + d * 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return start + d * (7.5625f * t * t + 0.75f); }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return start + d * (7.5625f * t * t + 0.9375f); }
		t -= 2.625f / 2.75f;
		return start + d * (7.5625f * t * t + 0.984375f);
	}

	public static float easeInBounce(float start, float end, float t) => end - easeOutBounce(0, end - start, 1 - t);
}
