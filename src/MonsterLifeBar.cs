using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Life bar over a monster: the child "bar" is scaled along x to the share of life left (a
/// Slider, when the bar has one, gets the same value).
/// </summary>
public class MonsterLifeBar : MonoBehaviour
{
    public void setLife(ulong left, ulong max)
    {
        float fValue = max == 0 ? 0f : Mathf.Clamp01((float)((double)left / (double)max));
        Transform pBar = transform.Find("bar");
        if (pBar != null)
        {
            Vector3 scale = pBar.localScale;
            scale.x = fValue;
            pBar.localScale = scale;
        }
        Slider pSlider = GetComponent<Slider>();
        if (pSlider != null)
        {
            pSlider.value = fValue;
        }
    }
}
