// Small working replacement for the DOTween tweening library, with only the calls the project makes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
    }

    public class Tweener
    {
        internal Component mTarget;
        internal Action<float> mApply;
        internal float mDuration;
        internal float mElapsed;
        internal bool mIsIndependentUpdate;
        internal Action mOnComplete;

        /// <summary>
        /// Ignores the ease, so every tween in this stub runs linearly, while DOTween eases with
        /// OutQuad unless told otherwise.
        /// </summary>
        public Tweener SetEase(Ease ease)
        {
            return this;
        }
        public Tweener SetUpdate(bool isIndependentUpdate)
        {
            mIsIndependentUpdate = isIndependentUpdate;
            return this;
        }
        public Tweener OnComplete(Action action)
        {
            mOnComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target)
        {
            return DOTweenComponent.sTweens.RemoveAll(tweener => tweener.mTarget == target);
        }
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale;
            return DOTweenComponent.Play(target, duration, t => target.localScale = from + (Vector3.one * endValue - from) * t);
        }
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float from = target.alpha;
            return DOTweenComponent.Play(target, duration, t => target.alpha = from + (endValue - from) * t);
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        internal static List<Tweener> sTweens = new List<Tweener>();
        private static DOTweenComponent sInstance;

        internal static Tweener Play(Component target, float duration, Action<float> apply)
        {
            if (!sInstance)
                sInstance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            Tweener tweener = new Tweener { mTarget = target, mDuration = duration, mApply = apply };
            sTweens.Add(tweener);
            return tweener;
        }
        void Update()
        {
            foreach (Tweener tweener in sTweens.ToArray())
            {
                if (!sTweens.Contains(tweener))
                    continue;
                tweener.mElapsed += tweener.mIsIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                tweener.mApply(Math.Min(tweener.mElapsed / tweener.mDuration, 1));
                if (tweener.mElapsed >= tweener.mDuration)
                {
                    sTweens.Remove(tweener);
                    if (tweener.mOnComplete != null)
                        tweener.mOnComplete();
                }
            }
        }
    }
}
