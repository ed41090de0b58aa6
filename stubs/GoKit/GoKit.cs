// Replacement for the GoKit tween library: the Transform tweens the scripts start. Each moves its value
// linearly from where it stands when the tween starts to its end over the duration, run each frame by the
// Go component on a "GoKit" object made for it and kept across level loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	static Go instance;
	readonly List<GoTween> tweens = new List<GoTween>();

	internal static GoTween Add(GoTween tween)
	{
		if (instance == null)
		{
			var kit = new GameObject("GoKit");
			instance = kit.AddComponent<Go>();
			DontDestroyOnLoad(kit);
		}
		instance.tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		foreach (GoTween tween in tweens.ToArray())
			if (tween.Step(Time.deltaTime)) tweens.Remove(tween);
	}
}

public class GoTween
{
	readonly Transform target;
	readonly float duration;
	readonly Vector3 end;
	readonly bool isRelative;
	readonly Func<Vector3> get;
	readonly Action<Vector3> set;
	Vector3 from, to;
	float elapsed = -1;

	internal GoTween(Transform target, float duration, Vector3 end, bool isRelative, Func<Vector3> get, Action<Vector3> set)
	{
		this.target = target; this.duration = duration; this.end = end; this.isRelative = isRelative; this.get = get; this.set = set;
	}

	/// <summary>Advances the tween; true once it has ended or its target is gone.</summary>
	internal bool Step(float deltaTime)
	{
		if (target == null) return true;
		if (elapsed < 0)
		{
			from = get();
			to = isRelative ? from + end : end;
			elapsed = 0;
		}
		elapsed += deltaTime;
		float t = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
		set(Vector3.Lerp(from, to, t));
		return t >= 1;
	}
}

public static class GoKitTweenExtensions
{
	public static GoTween positionTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false) =>
		Go.Add(new GoTween(self, duration, endValue, isRelative, () => self.position, v => self.position = v));
	public static GoTween localPositionTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false) =>
		Go.Add(new GoTween(self, duration, endValue, isRelative, () => self.localPosition, v => self.localPosition = v));
	public static GoTween scaleTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false) =>
		Go.Add(new GoTween(self, duration, endValue, isRelative, () => self.localScale, v => self.localScale = v));
	public static GoTween eulerAnglesTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false) =>
		Go.Add(new GoTween(self, duration, endValue, isRelative, () => self.eulerAngles, v => self.eulerAngles = v));
	public static GoTween localEulerAnglesTo(this Transform self, float duration, Vector3 endValue, bool isRelative = false) =>
		Go.Add(new GoTween(self, duration, endValue, isRelative, () => self.localEulerAngles, v => self.localEulerAngles = v));
}
