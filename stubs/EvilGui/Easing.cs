// Stand-in for the maker's GUI toolkit's tweens: a value eased from one number to another over a
// time, run as a process each frame.
using System;
using UnityEngine;
using z4g0Lib.Processes;

public enum EasingType { Linear, InOutCubic, InOutQuintic }

public class Easing : IProcess {
	public delegate void EasingProgressFloat(Easing easing, float value);
	public delegate void EasingComplete();

	float from, to, duration, elapsed;
	EasingType type;
	EasingProgressFloat onProgress;
	EasingComplete onComplete;

	public static Easing easeFloat(float from, float to, float duration, EasingType type){
		Easing easing = new Easing { from = from, to = to, duration = duration, type = type };
		ApplicationManager.Run(easing);
		return easing;
	}

	public Easing setOnEasingProgressFloat(EasingProgressFloat handler){
		onProgress = handler;
		return this;
	}

	public Easing setOnEasingComplete(EasingComplete handler){
		onComplete = handler;
		return this;
	}

	public bool ignorePause { get { return false; } }

	public void Initialize(){}

	public void Update(){
		elapsed = Math.Min(elapsed + Time.deltaTime, duration);
		float t = duration > 0f ? elapsed / duration : 1f;
		if(onProgress != null) onProgress(this, from + (to - from) * Ease(t));
		if(elapsed < duration) return;
		ApplicationManager.Stop(this);
		if(onComplete != null) onComplete();
	}

	public void Destroy(){}

	float Ease(float t){
		switch(type){
			case EasingType.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(2f - 2f * t, 3) / 2f;
			case EasingType.InOutQuintic: return t < 0.5f ? 16f * t * t * t * t * t : 1f - (float)Math.Pow(2f - 2f * t, 5) / 2f;
			default: return t;
		}
	}
}
