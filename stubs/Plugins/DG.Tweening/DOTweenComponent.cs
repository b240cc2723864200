// Replacement for DOTween (namespace DG.Tweening): the hidden driver on the "[DOTween]" object;
// each Update steps the live tweens on the frame clock.
namespace DG.Tweening
{
    public class DOTweenComponent : UnityEngine.MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(this);
        }

        private void OnDestroy()
        {
            DOTween.OnDriverDestroyed(this);
        }
    }
}
