// Stand-in for DOTween (not the library): a fade of a Text's alpha over frame time, and its kill.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal static List<Tweener> tweens = new List<Tweener>();
        Text target;
        float from, to, duration, elapsed;
        TweenCallback onComplete;

        internal Tweener(Text target, float to, float duration)
        {
            this.target = target;
            from = target.color.a;
            this.to = to;
            this.duration = duration;
            tweens.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// Moves each fade on by the frame time; a finished one calls its OnComplete once.
        /// </summary>
        internal static void UpdateAll(float deltaTime)
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                tween.Step(deltaTime);
            }
        }

        internal void Step(float deltaTime)
        {
            elapsed += deltaTime;
            float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
            target.color = new UnityEngine.Color(target.color.r, target.color.g, target.color.b, from + (to - from) * t);
            if (t >= 1)
            {
                tweens.Remove(this);
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }

        /// <summary>
        /// Stops the target's fades; with complete, each jumps to its end and calls its OnComplete.
        /// </summary>
        internal static void Kill(Text target, bool complete)
        {
            foreach (Tweener tween in tweens.FindAll(tween => tween.target == target))
            {
                tweens.Remove(tween);
                if (complete)
                {
                    tween.Step(float.PositiveInfinity);
                }
            }
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Text target, float endValue, float duration)
        {
            return new Tweener(target, endValue, duration);
        }

        public static void DOKill(this Text target, bool complete = false)
        {
            Tweener.Kill(target, complete);
        }
    }
}
