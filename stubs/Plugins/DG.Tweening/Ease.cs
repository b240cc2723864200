// Replacement for DOTween (namespace DG.Tweening): the ease curves the code uses.
// OutQuad is the default ease of a new tween, as in DOTween.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutQuad,
        InOutBack
    }
}
