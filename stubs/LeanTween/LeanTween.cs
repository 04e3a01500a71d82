// Stand-in for LeanTween (LeanTween, LTDescr, LeanTweenType). Nothing is animated: a tween records
// its target, start and end, and when its time has passed (all its loops) it sets the final value
// and hands that value to setOnUpdate. A ping-pong with an even number of legs ends where it began;
// endless loops never end until cancelled. Tweens are counted by a hidden runner object's Update.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType
{
	linear,
	easeInCirc,
	easeInOutCirc,
	easeOutQuart,
	easeOutExpo,
}

public class LTDescr
{
	internal GameObject target;
	internal float time;
	internal float passed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal bool useEstimatedTime;
	internal bool pingPong;
	internal int legs;	// 0: not set (one leg), -1: endless
	internal float from;
	internal float to;
	// Sets the value at the start (false) or the end (true) of a leg.
	internal Action<bool> apply;
	internal Action<float> onUpdate;

	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }

	public LTDescr setLoopCount(int loopCount) { legs = loopCount; return this; }

	public LTDescr setLoopPingPong()
	{
		pingPong = true;
		if (legs == 0) legs = -1;
		return this;
	}

	/// <summary>Each loop goes to the end value and back.</summary>
	public LTDescr setLoopPingPong(int loops)
	{
		pingPong = true;
		legs = loops > 0 ? loops * 2 : -1;
		return this;
	}

	public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }

	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { this.useEstimatedTime = useEstimatedTime; return this; }

	/// <summary>Counts the time; returns true once the tween has ended and set its final value.</summary>
	internal bool Tick()
	{
		if (legs < 0) return false;
		passed += useEstimatedTime ? Time.unscaledDeltaTime : Time.deltaTime;
		int count = legs == 0 ? 1 : legs;
		if (passed < time * count) return false;
		bool atEnd = !pingPong || count % 2 == 1;
		apply(atEnd);
		if (onUpdate != null) onUpdate(atEnd ? to : from);
		return true;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTweenRunner runner;

	static LTDescr Add(GameObject target, float time, Action<bool> apply)
	{
		if (runner == null) {
			GameObject go = new GameObject("~LeanTween");
			UnityEngine.Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<LeanTweenRunner>();
		}
		LTDescr d = new LTDescr { target = target, time = time, apply = apply, to = 1f };
		tweens.Add(d);
		return d;
	}

	internal static void Update()
	{
		foreach (LTDescr d in tweens.ToArray()) {
			if (d.target == null || d.Tick()) {
				tweens.Remove(d);
			}
		}
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 from = t.position;
		return Add(gameObject, time, end => t.position = end ? to : from);
	}

	public static LTDescr moveLocalZ(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		float from = t.localPosition.z;
		return Add(gameObject, time, end => {
			Vector3 p = t.localPosition;
			p.z = end ? to : from;
			t.localPosition = p;
		});
	}

	public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Quaternion from = t.rotation;
		return Add(gameObject, time, end => t.rotation = end ? Quaternion.Euler(to.x, to.y, to.z) : from);
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		Transform t = gameObject.transform;
		Vector3 from = t.localScale;
		return Add(gameObject, time, end => t.localScale = end ? to : from);
	}

	public static LTDescr scaleX(GameObject gameObject, float to, float time)
	{
		Transform t = gameObject.transform;
		float from = t.localScale.x;
		return Add(gameObject, time, end => {
			Vector3 s = t.localScale;
			s.x = end ? to : from;
			t.localScale = s;
		});
	}

	/// <summary>Fades the Graphic (Image, Text) on the object.</summary>
	public static LTDescr alpha(RectTransform rectTrans, float to, float time)
	{
		Graphic g = rectTrans.GetComponent<Graphic>();
		float from = g != null ? g.color.a : 1f;
		return Add(rectTrans.gameObject, time, end => {
			if (g == null) return;
			Color c = g.color;
			c.a = end ? to : from;
			g.color = c;
		});
	}

	/// <summary>Tints the object's renderer material.</summary>
	public static LTDescr color(GameObject gameObject, Color to, float time)
	{
		Renderer r = gameObject.GetComponent<Renderer>();
		Color from = r != null ? r.material.color : to;
		return Add(gameObject, time, end => {
			if (r != null) r.material.color = end ? to : from;
		});
	}

	/// <summary>Only hands the end value to setOnUpdate.</summary>
	public static LTDescr value(GameObject gameObject, float from, float to, float time)
	{
		LTDescr d = Add(gameObject, time, end => { });
		d.from = from;
		d.to = to;
		return d;
	}

	public static void cancel(GameObject gameObject)
	{
		tweens.RemoveAll(d => d.target == gameObject);
	}

	public static bool isTweening(GameObject gameObject)
	{
		return tweens.Exists(d => d.target == gameObject);
	}
}

/// <summary>Counts the running tweens' time each frame.</summary>
internal class LeanTweenRunner : MonoBehaviour
{
	void Update()
	{
		LeanTween.Update();
	}
}
