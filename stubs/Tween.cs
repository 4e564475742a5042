// Stand-in for the DOTween tweening library, written for this project from what its scripts call.
// It is not DOTween and holds no DOTween code: one straight-line move of localPosition.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static void Init() { }
    }

    public sealed class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float duration;
        internal double startedAt;
    }

    public static class ShortcutExtensions
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        // Moves localPosition in a straight line to endValue over scaled time, frame by frame.
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Tweener t = new Tweener { target = target, from = target.localPosition, to = endValue, duration = duration, startedAt = Engine.scaledTime };
            tweens.Add(t);
            return t;
        }

        // Called by the engine's frame loop; a tween on a destroyed object stops.
        internal static void Tick()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == null) { tweens.Remove(t); continue; }
                float k = t.duration <= 0f ? 1f : (float)((Engine.scaledTime - t.startedAt) / t.duration);
                if (k >= 1f - 1e-5f) k = 1f;
                t.target.localPosition = Vector3.Lerp(t.from, t.to, k);
                if (k >= 1f) tweens.Remove(t);
            }
        }
    }
}
