// Stand-in for DOTween (DG.Tweening), not the library: sequences of fades, scales, moves and
// callbacks, played on the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

/// begin takes the start value and gives the setter for a point 0..1 on the way to the end.
public record Tween(float duration, Func<Action<float>> begin);

public class Sequence
{
	readonly List<Func<float, bool>> steps = new();
	readonly float startTime = Engine.time;
	float duration, lastAt;

	public void Append(Tween tween)
	{
		lastAt = duration;
		Join(tween);
	}

	public void Join(Tween tween)
	{
		float at = lastAt;
		Action<float> set = null;
		steps.Add(elapsed =>
		{
			if (elapsed < at) return false;
			set ??= tween.begin();
			float t = tween.duration > 0 ? Math.Min(1, (elapsed - at) / tween.duration) : 1;
			set(t);
			return t >= 1;
		});
		duration = Math.Max(duration, at + tween.duration);
	}

	public void AppendInterval(float interval) => duration += interval;
	public void AppendCallback(Action callback) => Append(new Tween(0, () => { callback(); return t => { }; }));

	/// Plays the steps whose time has come, in order; false once all are done.
	internal bool Update()
	{
		steps.RemoveAll(step => step(Engine.time - startTime));
		return steps.Count > 0;
	}
}

public static class DOTween
{
	static readonly List<Sequence> playing = new();

	public static Sequence Sequence()
	{
		var sequence = new Sequence();
		playing.Add(sequence);
		return sequence;
	}

	internal static void Update()
	{
		foreach (var sequence in playing.ToArray())
			if (!sequence.Update()) playing.Remove(sequence);
	}
}

public static class ShortcutExtensions
{
	static float Lerp(float from, float to, float t) => from + (to - from) * t;

	public static Tween DOFade(this Graphic target, float endValue, float duration) => new Tween(duration, () =>
	{
		float from = target.color.a;
		return t => target.color.a = Lerp(from, endValue, t);
	});

	public static Tween DOScale(this Transform target, float endValue, float duration) => new Tween(duration, () =>
	{
		Vector3 from = target.localScale;
		return t => target.localScale = new Vector3(Lerp(from.x, endValue, t), Lerp(from.y, endValue, t), Lerp(from.z, endValue, t));
	});

	public static Tween DOMoveY(this Transform target, float endValue, float duration) => new Tween(duration, () =>
	{
		float from = target.position.y;
		return t => target.position.y = Lerp(from, endValue, t);
	});
}
