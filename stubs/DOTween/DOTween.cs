// Replacement for DOTween (DG.Tweening), which no package registry serves: the shortcuts and tween
// settings that the game's scripts call, doing the real tweening. As in DOTween, the tweens advance
// every frame from a kept MonoBehaviour, and die with their target.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {

	public delegate void TweenCallback ();

	// The flash eases are kept to their in and out shape, without the flashes.
	public enum Ease { OutQuad, OutBack, InFlash, OutFlash }

	public enum RotateMode { Fast }

	public class Tweener {

		static readonly List<Tweener> all = new List<Tweener> ();
		static TweenUpdater updater;

		readonly UnityEngine.Object target;
		readonly Func<Vector3> getter;
		readonly Action<Vector3> setter;
		readonly Vector3 end;
		readonly float duration;
		readonly bool angles;
		Vector3 start;
		float delay;
		int loops = 1, loopsDone;
		Ease ease = Ease.OutQuad;
		TweenCallback onComplete;
		double elapsed;
		bool started, paused;

		internal Tweener (UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration, bool angles = false) {
			this.target = target;
			this.getter = getter;
			this.setter = setter;
			this.end = end;
			this.duration = duration;
			this.angles = angles;
			all.Add (this);
			if (updater == null) {
				GameObject go = new GameObject ("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad (go);
				updater = go.AddComponent<TweenUpdater> ();
			}
		}

		public Tweener SetDelay (float delay) {
			this.delay = delay;
			return this;
		}

		// -1: for ever, each loop from the start again.
		public Tweener SetLoops (int loops) {
			this.loops = loops;
			return this;
		}

		public Tweener SetEase (Ease ease) {
			this.ease = ease;
			return this;
		}

		public Tweener OnComplete (TweenCallback action) {
			onComplete = action;
			return this;
		}

		internal static void Step (float deltaTime) {
			foreach (Tweener t in all.ToArray ())
				if (t.target == null)
					all.Remove (t);
				else if (!t.paused)
					t.Advance (deltaTime);
		}

		internal static int Pause (UnityEngine.Object target) {
			int count = 0;
			foreach (Tweener t in all)
				if (ReferenceEquals (t.target, target)) {
					t.paused = true;
					count++;
				}
			return count;
		}

		internal static int Restart (UnityEngine.Object target, bool includeDelay) {
			int count = 0;
			foreach (Tweener t in all)
				if (ReferenceEquals (t.target, target)) {
					if (t.started)
						t.setter (t.start);
					t.paused = false;
					t.loopsDone = 0;
					t.elapsed = includeDelay ? 0 : t.delay;
					count++;
				}
			return count;
		}

		// The start value is taken when the delay is over; the end value is set exactly at the end.
		void Advance (float deltaTime) {
			elapsed += deltaTime;
			if (elapsed < delay - 1e-4)
				return;
			if (!started) {
				started = true;
				start = getter ();
			}
			double time = elapsed - delay;
			if (time < duration - 1e-4) {
				Apply ((float)(time / duration));
			} else if (loops == -1 || ++loopsDone < loops) {
				elapsed -= duration;
				Apply ((float)((time - duration) / duration));
			} else {
				all.Remove (this);
				setter (end);
				onComplete?.Invoke ();
			}
		}

		void Apply (float t) {
			float e = Eased (t);
			setter (new Vector3 (Between (start.x, end.x, e), Between (start.y, end.y, e), Between (start.z, end.z, e)));
		}

		// Angles take the shorter way round.
		float Between (float from, float to, float e) {
			float change = to - from;
			if (angles) {
				change %= 360;
				change = change > 180 ? change - 360 : change < -180 ? change + 360 : change;
			}
			return from + change * e;
		}

		float Eased (float t) {
			switch (ease) {
			case Ease.OutBack:
				t -= 1;
				return 1 + 2.70158f * t * t * t + 1.70158f * t * t;
			case Ease.InFlash:
				return t * t;
			default:
				return 1 - (1 - t) * (1 - t);
			}
		}
	}

	class TweenUpdater : MonoBehaviour {

		void Update () {
			Tweener.Step (Time.deltaTime);
		}
	}

	public static class ShortcutExtensions {

		/// <summary>
		/// The snapping argument is ignored here and in the other move shortcuts; in DOTween, true
		/// rounds the tweened values to whole numbers.
		/// </summary>
		public static Tweener DOMove (this Transform t, Vector3 to, float duration, bool snapping = false) {
			return new Tweener (t, () => t.position, v => t.position = v, to, duration);
		}

		public static Tweener DOMoveX (this Transform t, float to, float duration, bool snapping = false) {
			return Axis (t, () => t.position, v => t.position = v, 0, to, duration);
		}

		public static Tweener DOMoveY (this Transform t, float to, float duration, bool snapping = false) {
			return Axis (t, () => t.position, v => t.position = v, 1, to, duration);
		}

		public static Tweener DOLocalMove (this Transform t, Vector3 to, float duration, bool snapping = false) {
			return new Tweener (t, () => t.localPosition, v => t.localPosition = v, to, duration);
		}

		public static Tweener DOLocalMoveX (this Transform t, float to, float duration, bool snapping = false) {
			return Axis (t, () => t.localPosition, v => t.localPosition = v, 0, to, duration);
		}

		public static Tweener DOLocalMoveY (this Transform t, float to, float duration, bool snapping = false) {
			return Axis (t, () => t.localPosition, v => t.localPosition = v, 1, to, duration);
		}

		public static Tweener DORotate (this Transform t, Vector3 to, float duration, RotateMode mode = RotateMode.Fast) {
			return new Tweener (t, () => t.rotation.eulerAngles, v => t.rotation = Quaternion.Euler (v), to, duration, true);
		}

		public static Tweener DOScale (this Transform t, Vector3 to, float duration) {
			return new Tweener (t, () => t.localScale, v => t.localScale = v, to, duration);
		}

		public static Tweener DOScale (this Transform t, float to, float duration) {
			return t.DOScale (new Vector3 (to, to, to), duration);
		}

		public static Tweener DOScaleX (this Transform t, float to, float duration) {
			return Axis (t, () => t.localScale, v => t.localScale = v, 0, to, duration);
		}

		public static Tweener DOFade (this SpriteRenderer r, float to, float duration) {
			return new Tweener (r, () => new Vector3 (r.color.a, 0, 0), v => r.color = new Color (r.color.r, r.color.g, r.color.b, v.x), new Vector3 (to, 0, 0), duration);
		}

		public static int DOPause (this Transform t) {
			return Tweener.Pause (t);
		}

		public static int DORestart (this Transform t, bool includeDelay = true) {
			return Tweener.Restart (t, includeDelay);
		}

		// Tweens one axis (0: x, 1: y) and leaves the others as they are.
		static Tweener Axis (Transform t, Func<Vector3> get, Action<Vector3> set, int axis, float to, float duration) {
			return new Tweener (t, get, v => {
				Vector3 p = get ();
				if (axis == 0)
					p.x = v.x;
				else
					p.y = v.y;
				set (p);
			}, new Vector3 (to, to, to), duration);
		}
	}
}
