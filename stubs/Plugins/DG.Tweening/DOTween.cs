// Replacement for DOTween (namespace DG.Tweening): the tween manager.
// Keeps the live tweens and steps them each frame through a hidden driver object
// ("[DOTween]", DOTweenComponent, kept across scene loads) made on first use.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTween
    {
        private static readonly List<Tweener> s_pTweens = new List<Tweener>();
        private static DOTweenComponent s_pDriver;

        /// <summary>
        /// Tweens the alpha of the colour read by getter and written by setter to endValue over
        /// duration seconds; red, green and blue are kept.
        /// </summary>
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            float fStart = 0f;
            return Play(new Tweener(null, duration,
                delegate { fStart = getter().a; },
                delegate (float e)
                {
                    Color c = getter();
                    setter(new Color(c.r, c.g, c.b, Lerp(fStart, endValue, e)));
                }));
        }

        internal static Tweener Play(Tweener pTweener)
        {
            if (s_pDriver == null)
            {
                GameObject pDriverObject = new GameObject("[DOTween]");
                s_pDriver = pDriverObject.AddComponent<DOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(pDriverObject);
            }
            s_pTweens.Add(pTweener);
            return pTweener;
        }

        /// <summary>
        /// Steps every live tween to the current frame time; tweens started by an OnComplete run
        /// from the next frame on.
        /// </summary>
        internal static void Update(DOTweenComponent pDriver)
        {
            if (!ReferenceEquals(pDriver, s_pDriver))
            {
                return;
            }

            float fTime = Time.time;
            Tweener[] pTweens = s_pTweens.ToArray();
            foreach (Tweener pTweener in pTweens)
            {
                if (!pTweener.Step(fTime))
                {
                    s_pTweens.Remove(pTweener);
                }
            }
        }

        /// <summary>
        /// The driver was destroyed (engine reset): its tweens die with it.
        /// </summary>
        internal static void OnDriverDestroyed(DOTweenComponent pDriver)
        {
            if (ReferenceEquals(pDriver, s_pDriver))
            {
                s_pDriver = null;
                s_pTweens.Clear();
            }
        }

        // Unclamped, exact at both ends (the Back eases go past 0 and 1).
        internal static float Lerp(float a, float b, float t)
        {
            return a * (1f - t) + b * t;
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t));
        }
    }
}
