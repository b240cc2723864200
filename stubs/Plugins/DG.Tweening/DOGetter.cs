// Replacement for DOTween (namespace DG.Tweening): reads the tweened value (DOTween.ToAlpha).
namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
}
