// Replacement for DOTween (namespace DG.Tweening): one running tween.
// Created by the DO* shortcuts and DOTween.ToAlpha; DOTweenComponent steps it every frame on
// Time.time. After its delay it reads its start value, then sets the eased value on its target
// each frame, sets the end value when the duration is over and calls OnComplete. Kill stops it
// where it is, without completing it.
using System;

namespace DG.Tweening
{
    public class Tweener
    {
        private readonly UnityEngine.Object m_pTarget;
        private readonly float m_fDuration;
        private readonly Action m_pOnStart;
        private readonly Action<float> m_pOnUpdate;
        private readonly float m_fCreateTime;

        private Ease m_eEase = Ease.OutQuad;
        private float m_fDelay;
        private TweenCallback m_pOnComplete;
        private bool m_bStarted;
        private bool m_bActive = true;

        /// <param name="pTarget">object whose value is tweened (the tween dies with it), or null</param>
        /// <param name="pOnStart">reads the start value</param>
        /// <param name="pOnUpdate">sets the value for an eased position (0 = start, 1 = end)</param>
        internal Tweener(UnityEngine.Object pTarget, float fDuration, Action pOnStart, Action<float> pOnUpdate)
        {
            m_pTarget = pTarget;
            m_fDuration = fDuration;
            m_pOnStart = pOnStart;
            m_pOnUpdate = pOnUpdate;
            m_fCreateTime = UnityEngine.Time.time;
        }

        public Tweener SetEase(Ease eEase)
        {
            m_eEase = eEase;
            return this;
        }

        public Tweener SetDelay(float fDelay)
        {
            // The delay counts from the tween's creation; it cannot be changed once the tween runs.
            if (!m_bStarted)
            {
                m_fDelay = fDelay;
            }
            return this;
        }

        public Tweener OnComplete(TweenCallback pAction)
        {
            m_pOnComplete = pAction;
            return this;
        }

        public void Kill()
        {
            m_bActive = false;
        }

        /// <summary>
        /// Advances the tween to fTime. Returns false once the tween is finished or killed.
        /// </summary>
        internal bool Step(float fTime)
        {
            if (!m_bActive)
            {
                return false;
            }

            // A destroyed target ends its tween silently.
            if (!ReferenceEquals(m_pTarget, null) && m_pTarget == null)
            {
                m_bActive = false;
                return false;
            }

            float fStartTime = m_fCreateTime + m_fDelay;
            if (fTime < fStartTime)
            {
                return true;
            }

            if (!m_bStarted)
            {
                m_bStarted = true;
                m_pOnStart();
            }

            float fElapsed = fTime - fStartTime;
            if (m_fDuration <= 0f || fElapsed >= m_fDuration)
            {
                m_pOnUpdate(1f);
                m_bActive = false;
                if (m_pOnComplete != null)
                {
                    m_pOnComplete();
                }
                return false;
            }

            m_pOnUpdate(Evaluate(m_eEase, fElapsed / m_fDuration));
            return true;
        }

        private static float Evaluate(Ease eEase, float t)
        {
            switch (eEase)
            {
                case Ease.Linear:
                    return t;
                case Ease.InOutBack:
                {
                    // Overshoots a little past both ends (DOTween's default overshoot 1.70158).
                    const float s = 1.70158f * 1.525f;
                    t *= 2f;
                    if (t < 1f)
                    {
                        return 0.5f * (t * t * ((s + 1f) * t - s));
                    }
                    t -= 2f;
                    return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
                }
                default:
                    return -t * (t - 2f);
            }
        }
    }
}
