// Replacement for DOTween (namespace DG.Tweening): UI shortcuts (Image.DOFade).
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions46
    {
        /// <summary>Tweens the image colour's alpha; red, green and blue are kept.</summary>
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            float fStart = 0f;
            return DOTween.Play(new Tweener(target, duration,
                delegate { fStart = target.color.a; },
                delegate (float e)
                {
                    Color c = target.color;
                    target.color = new Color(c.r, c.g, c.b, DOTween.Lerp(fStart, endValue, e));
                }));
        }
    }
}
