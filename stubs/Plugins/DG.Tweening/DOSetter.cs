// Replacement for DOTween (namespace DG.Tweening): writes the tweened value (DOTween.ToAlpha).
namespace DG.Tweening
{
    public delegate void DOSetter<in T>(T pNewValue);
}
