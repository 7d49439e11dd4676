// HOTween replacement: a small working tween library written for this game's callers, not Holoville's HOTween.
// A tween eases a Vector3 property (found by name) to its end value, frame by frame, driven by an updater MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseOutBack,
		EaseInBack,
		EaseOutBounce
	}

	public enum LoopType
	{
		Yoyo
	}

	public static class HOTween
	{
		// A tween plays at once, as a sequence of its own until another sequence takes it.
		public static Tweener To (object target, float duration, TweenParms parms)
		{
			Tweener tweener = new Tweener (target, duration, parms);
			Sequence own = new Sequence (new SequenceParms ());
			own.Append (tweener);
			own.Play ();
			return tweener;
		}
	}

	public class TweenParms
	{
		internal string property;
		internal Vector3 endValue;
		internal EaseType easeType;
		internal float delay;
		internal Action onComplete;

		public TweenParms Prop (string name, Vector3 endValue)
		{
			property = name;
			this.endValue = endValue;
			return this;
		}

		public TweenParms Ease (EaseType easeType)
		{
			this.easeType = easeType;
			return this;
		}

		public TweenParms Delay (float delay)
		{
			this.delay = delay;
			return this;
		}

		public TweenParms OnComplete (Action onComplete)
		{
			this.onComplete = onComplete;
			return this;
		}
	}

	public class Tweener
	{
		internal Sequence owner;
		private object target;
		private PropertyInfo property;
		private Vector3 from, to;
		private float duration, delay;
		private EaseType easeType;
		private Action onComplete;
		private bool started, completed;

		internal Tweener (object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			property = target.GetType ().GetProperty (parms.property);
			to = parms.endValue;
			delay = parms.delay;
			easeType = parms.easeType;
			onComplete = parms.onComplete;
		}

		internal float length { get { return delay + duration; } }

		// Sets the property as it stands at this time of the tween; the start value is read when the delay is over.
		internal void goTo (float time)
		{
			if (time < delay)
				return;
			if (!started)
				from = (Vector3)property.GetValue (target);
			started = true;
			float k = ease ((time - delay) / duration);
			property.SetValue (target, time >= length ? to : new Vector3 (from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k));
			if (time >= length && !completed) {
				completed = true;
				if (onComplete != null)
					onComplete ();
			}
		}

		private float ease (float k)
		{
			const float s = 1.70158f;
			switch (easeType) {
			case EaseType.EaseOutBack:
				k -= 1;
				return k * k * ((s + 1) * k + s) + 1;
			case EaseType.EaseInBack:
				return k * k * ((s + 1) * k - s);
			case EaseType.EaseOutBounce:
				if (k < 1 / 2.75f)
					return 7.5625f * k * k;
				if (k < 2 / 2.75f)
					return 7.5625f * (k -= 1.5f / 2.75f) * k + 0.75f;
				if (k < 2.5f / 2.75f)
					return 7.5625f * (k -= 2.25f / 2.75f) * k + 0.9375f;
				return 7.5625f * (k -= 2.625f / 2.75f) * k + 0.984375f;
			default:
				return k;
			}
		}
	}

	public class SequenceParms
	{
		internal int loops = 1;

		// Yoyo is the only loop type: odd passes play backward.
		public SequenceParms Loops (int count, LoopType loopType)
		{
			loops = count;
			return this;
		}
	}

	public class Sequence
	{
		private List<Tweener> tweens = new List<Tweener> ();
		private int loops;
		private float elapsed;

		public Sequence (SequenceParms parms)
		{
			loops = parms.loops;
		}

		public void Append (Tweener tweener)
		{
			if (tweener.owner != null)
				tweener.owner.Kill ();
			tweener.owner = this;
			tweens.Add (tweener);
		}

		public void Play ()
		{
			TweenUpdater.play (this);
		}

		public void Kill ()
		{
			TweenUpdater.kill (this);
		}

		// Plays the tweens one after another; false once the last loop is over.
		internal bool update (float deltaTime)
		{
			float total = 0;
			foreach (Tweener tweener in tweens)
				total += tweener.length;
			elapsed += deltaTime;
			int pass = (int)(elapsed / total);
			if (loops >= 0)
				pass = Math.Min (pass, loops - 1);
			float time = pass % 2 == 0 ? elapsed - pass * total : (pass + 1) * total - elapsed;
			foreach (Tweener tweener in tweens) {
				tweener.goTo (Math.Min (time, tweener.length));
				time -= tweener.length;
			}
			return loops < 0 || elapsed < loops * total;
		}
	}
}

namespace Holoville.HOTween.Core
{
	// Made on first use in the scene, so that a cleared scene takes its tweens with it.
	public class TweenUpdater : MonoBehaviour
	{
		private static TweenUpdater instance;
		private List<Sequence> playing = new List<Sequence> ();

		internal static void play (Sequence sequence)
		{
			if (instance == null)
				instance = new GameObject ("HOTween").AddComponent<TweenUpdater> ();
			instance.playing.Add (sequence);
		}

		internal static void kill (Sequence sequence)
		{
			if (instance != null)
				instance.playing.Remove (sequence);
		}

		void Update ()
		{
			foreach (Sequence sequence in playing.ToArray ()) {
				if (!sequence.update (Time.deltaTime))
					playing.Remove (sequence);
			}
		}

		void OnDisable ()
		{
			instance = null;
		}
	}
}
