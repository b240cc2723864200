// Replacement for DOTween (namespace DG.Tweening): callback of Tweener.OnComplete.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
