// Replacement for DOTween (namespace DG.Tweening): Transform shortcuts.
// Each returns a running Tweener over the given duration (default ease OutQuad).
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>Tweens localPosition.x; y and z are left as they are each frame.</summary>
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float fStart = 0f;
            return DOTween.Play(new Tweener(target, duration,
                delegate { fStart = target.localPosition.x; },
                delegate (float e)
                {
                    Vector3 v = target.localPosition;
                    target.localPosition = new Vector3(DOTween.Lerp(fStart, endValue, e), v.y, v.z);
                }));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 vStart = Vector3.zero;
            return DOTween.Play(new Tweener(target, duration,
                delegate { vStart = target.localPosition; },
                delegate (float e) { target.localPosition = DOTween.Lerp(vStart, endValue, e); }));
        }

        /// <summary>
        /// Tweens the world rotation to the euler angles endValue the short way round (each angle
        /// turns at most 180 degrees).
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 vStart = Vector3.zero;
            Vector3 vEnd = Vector3.zero;
            return DOTween.Play(new Tweener(target, duration,
                delegate
                {
                    vStart = target.rotation.eulerAngles;
                    vEnd = vStart + new Vector3(
                        ShortAngle(endValue.x - vStart.x),
                        ShortAngle(endValue.y - vStart.y),
                        ShortAngle(endValue.z - vStart.z));
                },
                delegate (float e) { target.rotation = Quaternion.Euler(DOTween.Lerp(vStart, vEnd, e)); }));
        }

        private static float ShortAngle(float fDelta)
        {
            fDelta %= 360f;
            if (fDelta > 180f)
            {
                fDelta -= 360f;
            }
            else if (fDelta < -180f)
            {
                fDelta += 360f;
            }
            return fDelta;
        }
    }
}
