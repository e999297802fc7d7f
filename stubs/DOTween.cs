// Stand-in for DOTween (DG.Tweening), which no registry here serves: tweens that the engine stand-in
// moves on every frame, on game time or, where they ignore the time scale, on unscaled time.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo }

    public enum Ease { Linear, InOutSine }

    public class Tweener
    {
        internal static List<Tweener> all = new();
        internal readonly UnityEngine.Object target;
        readonly float duration;
        readonly Action<float> apply;
        readonly TweenCallback onComplete;
        readonly bool ignoreTimeScale;
        float elapsed;
        int loops = 1;
        LoopType loopType;
        /// <summary>
        /// When no ease is set, this stub moves linearly, whereas DOTween's default ease is
        /// OutQuad, so tweens that rely on the default follow a different curve.
        /// </summary>
        Ease ease;

        internal Tweener(UnityEngine.Object target, float duration, Action<float> apply, TweenCallback onComplete = null, bool ignoreTimeScale = false)
        {
            (this.target, this.duration, this.apply, this.onComplete, this.ignoreTimeScale) = (target, duration, apply, onComplete, ignoreTimeScale);
            all.Add(this);
        }
        /// <summary>-1 loops for ever; Yoyo goes back and forth.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            (this.loops, this.loopType) = (loops, loopType);
            return this;
        }
        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        internal static void UpdateAll() => all.RemoveAll(t => !t.Advance());

        /// <summary>False once the tween is over or its target was destroyed.</summary>
        bool Advance()
        {
            if (target is { destroyed: true })
            {
                return false;
            }
            elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            int loop = (int)(elapsed / duration);
            bool done = loops >= 0 && loop >= loops;
            float t = done ? 1 : elapsed / duration - loop;
            if (loopType == LoopType.Yoyo && (done ? loops % 2 == 0 : loop % 2 == 1))
            {
                t = 1 - t;
            }
            apply(ease == Ease.InOutSine ? (1 - MathF.Cos(MathF.PI * t)) / 2 : t);
            if (done)
            {
                onComplete?.Invoke();
            }
            return !done;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Shakes around the start position, less and less, and ends on it.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping)
        {
            Vector3 start = target.position;
            // Vibrato, randomness and snapping are ignored here, and each frame gets a fresh
            // random offset, whereas DOTween uses them to set the shake's frequency, spread and
            // rounding.
            return new Tweener(target, duration, t => target.position = start + new Vector3(Shake(), Shake(), Shake()) * strength * (1 - t));
        }
        public static void DOKill(this Transform target) => Tweener.all.RemoveAll(t => ReferenceEquals(t.target, target));
        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            Color s = target.color;
            return new Tweener(target, duration, t => target.color = new Color(Mix(s.r, endValue.r, t), Mix(s.g, endValue.g, t), Mix(s.b, endValue.b, t), Mix(s.a, endValue.a, t)));
        }
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            float start = target.color.a;
            return new Tweener(target, duration, t => target.color.a = Mix(start, endValue, t));
        }

        static float Shake() => UnityEngine.Random.Range(-1f, 1f);
        static float Mix(float from, float to, float t) => from + (to - from) * t;
    }

    public static class DOVirtual
    {
        public static Tweener DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true) => new Tweener(null, delay, t => { }, callback, ignoreTimeScale);
    }
}
