// Stand-in for DOTween (not the library): a fade of a Text's alpha over frame time.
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
                tween.elapsed += deltaTime;
                float t = tween.duration <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.duration);
                tween.target.color = new UnityEngine.Color(tween.target.color.r, tween.target.color.g, tween.target.color.b, tween.from + (tween.to - tween.from) * t);
                if (t >= 1)
                {
                    tweens.Remove(tween);
                    if (tween.onComplete != null)
                    {
                        tween.onComplete();
                    }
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
    }
}
