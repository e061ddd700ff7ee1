// Replacement for the DOTween plug-in (DG.Tweening): real tweens with linear easing, advanced by
// the stand-in frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
    }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal Action<float> apply;
        internal float elapsed;
        internal int loops = 1;
        internal int completedLoops;
        internal bool paused;
        internal bool complete;
        internal TweenCallback onComplete;

        internal bool active => !complete && !(target != null && (target.destroyed || target is Component c && c.gameObject.destroyed)) && DOTween.tweens.Contains(this);

        public void Pause() => paused = true;

        public void Kill() => DOTween.tweens.Remove(this);

        public CustomYieldInstruction WaitForCompletion() => new WaitWhile(() => active);

        public CustomYieldInstruction WaitForElapsedLoops(int elapsedLoops) => new WaitWhile(() => active && completedLoops < elapsedLoops);

        internal void Update(float deltaTime)
        {
            elapsed += deltaTime;
            while (elapsed >= duration && !complete)
            {
                apply(1);
                completedLoops++;
                elapsed -= duration;
                complete = completedLoops == loops || duration <= 0;
            }
            if (complete)
            {
                DOTween.tweens.Remove(this);
                onComplete?.Invoke();
            }
            else
            {
                apply(elapsed / duration);
            }
        }

        private sealed class WaitWhile : CustomYieldInstruction
        {
            private readonly Func<bool> predicate;

            public WaitWhile(Func<bool> predicate) => this.predicate = predicate;

            public override bool keepWaiting => predicate();
        }
    }

    public class Tweener : Tween
    {
    }

    public class Sequence : Tween
    {
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static void Step(float deltaTime)
        {
            foreach (Tween tween in tweens.ToList())
            {
                if (!tween.paused && tween.active)
                {
                    tween.Update(deltaTime);
                }
            }
            tweens.RemoveAll(t => !t.active);
        }

        internal static T Start<T>(T tween, UnityEngine.Object target, float duration, Action<float> apply) where T : Tween
        {
            tween.target = target;
            tween.duration = duration;
            tween.apply = apply;
            tweens.Add(tween);
            return tween;
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// isIndependentUpdate is ignored, so each tween advances by the deltaTime given to Step,
        /// while DOTween with true runs the tween on unscaled time, unaffected by Time.timeScale.
        /// </summary>
        public static T SetUpdate<T>(this T tween, bool isIndependentUpdate) where T : Tween => tween;

        /// <summary>
        /// The ease is ignored, so every tween stays linear, while DOTween applies the named ease
        /// and defaults to OutQuad.
        /// </summary>
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween => tween;

        public static T SetLoops<T>(this T tween, int loops) where T : Tween
        {
            tween.loops = loops;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target) => DOTween.tweens.RemoveAll(t => t.target == target);

        private static Tweener To(UnityEngine.Object target, float duration, Action<float> apply) => DOTween.Start(new Tweener(), target, duration, apply);

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color start = target.color;
            return To(target, duration, t => target.color = Color.Lerp(start, endValue, t));
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            float start = target.color.a;
            return To(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, start + (endValue - start) * t));
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            float start = target.color.a;
            return To(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, start + (endValue - start) * t));
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float start = target.alpha;
            return To(target, duration, t => target.alpha = start + (endValue - start) * t);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            float start = target.fillAmount;
            return To(target, duration, t => target.fillAmount = start + (endValue - start) * t);
        }

        public static Tweener DOFontSize(this TMP_Text target, float endValue, float duration)
        {
            float start = target.fontSize;
            return To(target, duration, t => target.fontSize = start + (endValue - start) * t);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return To(target, duration, t => target.position = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.rotation.eulerAngles;
            // Euler angles are interpolated directly, so a turn from 350 to 10 degrees sweeps back
            // through 340 degrees, while DOTween's default RotateMode.Fast takes the shortest
            // route.
            return To(target, duration, t => target.rotation = Quaternion.Euler(Vector3.Lerp(start, endValue, t)));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return To(target, duration, t => target.localScale = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            Vector2 start = target.anchoredPosition;
            return To(target, duration, t => target.anchoredPosition = Vector3.Lerp(start, endValue, t));
        }

        /// <summary>Shakes around the start position, weaker as it goes when fadeOut, and ends there.</summary>
        public static Tweener DOShakeAnchorPos(this RectTransform target, float duration, Vector2 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            Vector2 start = target.anchoredPosition;
            // vibrato, randomness and snapping are ignored, and each frame picks a fresh random
            // offset within strength. DOTween instead shakes with vibrato changes of direction,
            // limits their randomness and can snap to whole values.
            return To(target, duration, t => target.anchoredPosition = t >= 1 ? start
                : start + new Vector2(strength.x * UnityEngine.Random.Range(-1f, 1f), strength.y * UnityEngine.Random.Range(-1f, 1f)) * (fadeOut ? 1 - t : 1));
        }

        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            Vector3 start = target.position;
            return DOTween.Start(new Sequence(), target, duration, t => target.position = Jump(start, endValue, jumpPower, numJumps, t));
        }

        public static Sequence DOJump(this Rigidbody2D target, Vector2 endValue, float jumpPower, int numJumps, float duration)
        {
            Vector2 start = target.position;
            return DOTween.Start(new Sequence(), target, duration, t => target.position = Jump(start, endValue, jumpPower, numJumps, t));
        }

        private static Vector3 Jump(Vector3 start, Vector3 end, float jumpPower, int numJumps, float t)
        {
            float hop = t * numJumps % 1;
            return Vector3.Lerp(start, end, t) + new Vector3(0, jumpPower * 4 * hop * (1 - hop));
        }
    }
}
