using UnityEngine;

/// <summary>
/// Pulses the SpriteRenderer of its object between its own colour and destColor, spdRatio pulses
/// per second, while the component lives; its removal puts the colour back.
/// </summary>
public class FlashEffect : MonoBehaviour
{
    public Color destColor = Color.white;

    public float spdRatio = 1f;

    private SpriteRenderer _renderer;
    private Color _orgColor;
    private float _startTime;

    void Awake()
    {
        _renderer = GetComponent<SpriteRenderer>();
        if (_renderer != null)
        {
            _orgColor = _renderer.color;
        }
        _startTime = Time.time;
    }

    void Update()
    {
        if (_renderer == null)
        {
            return;
        }
        float t = Mathf.PingPong((Time.time - _startTime) * spdRatio * 2f, 1f);
        _renderer.color = Color.Lerp(_orgColor, destColor, t);
    }

    void OnDestroy()
    {
        if (_renderer != null)
        {
            _renderer.color = _orgColor;
        }
    }
}
