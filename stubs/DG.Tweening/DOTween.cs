// Stand-in for the DOTween asset (DG.Tweening): a small tween runner. Tweens read their start
// value on their first step, advance in Engine.Step on scaled time, and run OnComplete when done.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        OutQuad
    }

    public enum RotateMode
    {
        Fast
    }

    public abstract class Tween
    {
        internal object id;
        internal object target;
        internal TweenCallback onComplete;
        internal Ease ease = Ease.OutQuad;
        internal float duration;
        internal float elapsed;
        internal bool begun;
        internal bool killed;

        internal abstract void Begin();

        internal abstract void Apply(float eased);

        /// <summary>Advances; true when the tween has reached its end.</summary>
        internal bool Advance(float dt)
        {
            bool first = !begun;
            if (first)
            {
                begun = true;
                Begin();
            }
            elapsed += dt;
            if (duration <= 0f)
            {
                // a shortcut with no duration was applied when it was made
                if (first)
                {
                    Apply(Evaluate(ease, 1f));
                }
                return true;
            }
            float t = Math.Min(1f, elapsed / duration);
            Apply(Evaluate(ease, t));
            return t >= 1f;
        }

        internal void Finish()
        {
            if (!begun)
            {
                begun = true;
                Begin();
            }
            Apply(Evaluate(ease, 1f));
        }

        /// <summary>OutQuad, the only ease there is.</summary>
        internal static float Evaluate(Ease ease, float t)
        {
            // The ease argument is ignored here and OutQuad is always used, whereas DOTween
            // evaluates whichever ease was set.
            return -t * (t - 2f);
        }
    }

    public class Tweener : Tween
    {
        private readonly Action begin;
        private readonly Action<float> apply;

        internal Tweener(Action begin, Action<float> apply)
        {
            this.begin = begin;
            this.apply = apply;
        }

        internal override void Begin()
        {
            begin?.Invoke();
        }

        internal override void Apply(float eased)
        {
            apply(eased);
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(Tweener t, float duration, object target)
        {
            t.duration = duration;
            t.target = target;
            tweens.Add(t);
            return t;
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            Vector3 start = Vector3.zero;
            Tweener t = new Tweener(() => start = getter(), e => setter(Vector3.LerpUnclamped(start, endValue, e)));
            return Add(t, duration, setter.Target);
        }

        /// <summary>Kills the tweens whose id or target is the given object; returns how many.</summary>
        public static int Kill(object targetOrId)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || !(Equals(t.id, targetOrId) || ReferenceEquals(t.target, targetOrId)))
                {
                    continue;
                }
                t.killed = true;
                tweens.Remove(t);
                count++;
            }
            return count;
        }

        /// <summary>Called by Engine.Step with the frame's scaled time.</summary>
        internal static void Advance(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed)
                {
                    continue;
                }
                if (t.target is UnityEngine.Object o && !o)
                {
                    t.killed = true;
                    tweens.Remove(t);
                    continue;
                }
                bool done;
                try
                {
                    done = t.Advance(dt);
                }
                catch (Exception e)
                {
                    t.killed = true;
                    tweens.Remove(t);
                    UnityEngine.Debug.LogException(e);
                    continue;
                }
                if (done && !t.killed)
                {
                    t.killed = true;
                    tweens.Remove(t);
                    try
                    {
                        t.onComplete?.Invoke();
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogException(e);
                    }
                }
            }
        }

        internal static void Clear()
        {
            foreach (Tween t in tweens)
            {
                t.killed = true;
            }
            tweens.Clear();
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here, whereas DOTween rounds the tweened values to
        /// whole numbers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = Vector3.zero;
            Tweener t = new Tweener(() => start = target.position, e => target.position = Vector3.LerpUnclamped(start, endValue, e));
            return Start(t, duration, target);
        }

        /// <summary>
        /// The snapping argument is ignored here, whereas DOTween rounds the tweened value to a
        /// whole number when it is true.
        /// </summary>
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float start = 0f;
            Tweener t = new Tweener(() => start = target.position.y, e =>
            {
                Vector3 p = target.position;
                p.y = start + (endValue - start) * e;
                target.position = p;
            });
            return Start(t, duration, target);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion startRot = Quaternion.identity;
            Tweener t = new Tweener(() => startRot = target.rotation,
                e => target.rotation = Quaternion.SlerpUnclamped(startRot, Quaternion.Euler(endValue), e));
            return Start(t, duration, target);
        }

        /// <summary>A zero duration applies the end value at once; OnComplete then runs on the next step.</summary>
        private static Tweener Start(Tweener t, float duration, Transform target)
        {
            DOTween.Add(t, duration, target);
            if (duration <= 0f)
            {
                t.Finish();
            }
            return t;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null)
            {
                t.onComplete = action;
            }
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null)
            {
                t.ease = ease;
            }
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            if (t != null)
            {
                t.id = id;
            }
            return t;
        }
    }
}
