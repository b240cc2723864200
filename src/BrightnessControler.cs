using System.Collections;
using UnityEngine;

/// <summary>
/// Flashes the sprites of an object: flash(times, seconds, restore) brightens every SpriteRenderer
/// below it to white and back, times times within seconds; with restore the original colours are
/// put back at the end.
/// </summary>
public class BrightnessControler : MonoBehaviour
{
    private Coroutine _cor;
    private SpriteRenderer[] _renderers;
    private Color[] _colors;

    public void flash(int times, float seconds, bool restore)
    {
        if (_cor != null)
        {
            StopCoroutine(_cor);
            putBack();
        }
        _renderers = GetComponentsInChildren<SpriteRenderer>();
        _colors = new Color[_renderers.Length];
        for (int i = 0; i < _renderers.Length; i++)
        {
            _colors[i] = _renderers[i].color;
        }
        _cor = StartCoroutine(flashing(Mathf.Max(1, times), seconds, restore));
    }

    private IEnumerator flashing(int times, float seconds, bool restore)
    {
        float start = Time.time;
        float period = seconds / times;
        while (Time.time - start < seconds)
        {
            float phase = ((Time.time - start) % period) / period;
            // Up to full brightness at mid-period, back down at its end.
            float t = phase < 0.5f ? phase * 2f : (1f - phase) * 2f;
            for (int i = 0; i < _renderers.Length; i++)
            {
                if (_renderers[i] != null)
                {
                    _renderers[i].color = Color.Lerp(_colors[i], Color.white, t);
                }
            }
            yield return null;
        }
        if (restore)
        {
            putBack();
        }
        _cor = null;
    }

    private void putBack()
    {
        if (_renderers == null)
        {
            return;
        }
        for (int i = 0; i < _renderers.Length; i++)
        {
            if (_renderers[i] != null)
            {
                _renderers[i].color = _colors[i];
            }
        }
    }

    void OnDestroy()
    {
        putBack();
    }
}
