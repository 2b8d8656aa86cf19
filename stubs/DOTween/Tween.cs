// Stand-in for the DOTween plug-in (DG.Tweening), not in the repository: tweens that move a value
// from where it is to an end value over a duration, advanced by a hidden object's Update in the
// engine's frame loop; a tween whose setter fails (its target is gone) is killed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    /// <summary>
    /// This stub's Ease has five members, while DOTween's has many more. Code that names any other
    /// ease will not compile against it.
    /// </summary>
    public enum Ease
    {
        Linear,
        InQuad,
        OutQuad,
        InOutQuad,
        OutElastic
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum RotateMode
    {
        Fast,
        LocalAxisAdd
    }

    public abstract class Tween
    {
        internal float m_duration;
        internal float m_elapsed;
        internal int m_loops = 1;
        internal LoopType m_loopType;
        internal Ease m_ease = Ease.OutQuad;
        internal TweenCallback m_onComplete;
        internal bool m_playing = true;
        internal bool m_killed;
        // Set for shortcut tweens: a destroyed target kills the tween.
        internal UnityEngine.Object m_target;

        internal Tween(float duration)
        {
            m_duration = duration;
            TweenRunner.Add(this);
        }

        public void Play()
        {
            if (!m_killed) m_playing = true;
        }

        public void Pause()
        {
            m_playing = false;
        }

        /// <summary>Back to the start value, paused.</summary>
        public void Rewind(bool includeDelay = true)
        {
            // This stub ignores includeDelay, and its tweens have no delay at all. DOTween's
            // Rewind can rewind to before the delay.
            if (m_killed) return;
            m_elapsed = 0f;
            m_playing = false;
            Apply(0f);
        }

        public void Kill(bool complete = false)
        {
            if (m_killed) return;
            if (complete) Complete();
            m_killed = true;
        }

        void Complete()
        {
            m_elapsed = TotalDuration;
            Apply(m_loopType == LoopType.Yoyo && m_loops % 2 == 0 ? 0f : 1f);
            m_killed = true;
            m_onComplete?.Invoke();
        }

        float TotalDuration { get { return m_loops < 0 ? float.PositiveInfinity : m_duration * m_loops; } }

        internal void Advance(float dt)
        {
            if (m_killed || !m_playing) return;
            if (!ReferenceEquals(m_target, null) && !m_target)
            {
                m_killed = true;
                return;
            }
            m_elapsed += dt;
            if (m_elapsed >= TotalDuration)
            {
                Complete();
                return;
            }
            int loop = m_duration > 0f ? (int)(m_elapsed / m_duration) : 0;
            float t = m_duration > 0f ? m_elapsed / m_duration - loop : 1f;
            if (m_loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            Apply(Evaluate(m_ease, t));
        }

        // Sets the tweened value at eased position t (0 = start, 1 = end).
        internal abstract void Apply(float t);

        static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case Ease.OutElastic:
                    if (t <= 0f || t >= 1f) return t;
                    return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
                default: return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public class Tweener : Tween
    {
        readonly Action<float> m_apply;

        internal Tweener(float duration, Action<float> apply) : base(duration)
        {
            m_apply = apply;
        }

        internal override void Apply(float t)
        {
            try
            {
                m_apply(t);
            }
            catch (Exception)
            {
                m_killed = true;
            }
        }

        internal static Tweener Create<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            T start = getter();
            return new Tweener(duration, t => setter(lerp(start, endValue, t)));
        }
    }

    /// <summary>Runs the tweens from a hidden object's Update.</summary>
    public sealed class TweenRunner : MonoBehaviour
    {
        static TweenRunner s_instance;
        static readonly List<Tween> s_tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (!s_instance)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<TweenRunner>();
            }
            s_tweens.Add(tween);
        }

        void Update()
        {
            foreach (Tween tween in s_tweens.ToArray())
                tween.Advance(Time.deltaTime);
            s_tweens.RemoveAll(t => t.m_killed);
        }
    }

    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Tweener.Create(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Tweener.Create(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Tweener.Create(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Tweener.Create(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        /// <summary>A tween with no getter: from startValue to endValue.</summary>
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Tweener.Create(() => startValue, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            Color end = getter();
            end.a = endValue;
            return To(getter, setter, end, duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.m_ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.m_loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.m_loopType = loopType;
            return t.SetLoops(loops);
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Tweener tween = DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration);
            tween.m_target = target;
            return tween;
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        /// <summary>LocalAxisAdd turns by endValue from where it is; the other modes turn to endValue.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion start = target.localRotation;
            // RotateMode.Fast in DOTween turns the shortest way. This stub interpolates Euler
            // angles straight from the current ones, which can turn the long way round: from 350°
            // to 10° it passes through 180°.
            Vector3 startEuler = mode == RotateMode.LocalAxisAdd ? Vector3.zero : start.eulerAngles;
            return new Tweener(duration, t =>
            {
                Vector3 e = startEuler + (endValue - startEuler) * t;
                target.localRotation = mode == RotateMode.LocalAxisAdd ? start * Quaternion.Euler(e) : Quaternion.Euler(e);
            }) { m_target = target };
        }

        /// <summary>Shakes the local position by punch, fading out, back to where it was.</summary>
        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            // This stub ignores elasticity and snapping, and the shake is a fading sine. DOTween
            // uses both arguments to shape the punch.
            Vector3 start = target.localPosition;
            return new Tweener(duration, t => target.localPosition = start + punch * (Mathf.Sin(t * vibrato * Mathf.PI) * (1f - t))) { m_target = target };
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            Tweener tween = DOTween.To(() => target.color, v => target.color = v, endValue, duration);
            tween.m_target = target;
            return tween;
        }

        public static Tweener DOColor(this UnityEngine.UI.Graphic target, Color endValue, float duration)
        {
            Tweener tween = DOTween.To(() => target.color, v => target.color = v, endValue, duration);
            tween.m_target = target;
            return tween;
        }
    }
}
