using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Added to a Button's object to stop repeated taps: the button is off from the moment this is
/// added until duration seconds later, then it comes back on and this component goes.
/// </summary>
public class DisableButton : MonoBehaviour
{
    public float duration = 1f;

    private Button m_pButton;
    private float m_fStartTime;

    private void Awake()
    {
        m_pButton = GetComponent<Button>();
        m_fStartTime = Time.time;
        if (m_pButton != null)
        {
            m_pButton.interactable = false;
        }
    }

    private void Update()
    {
        if (Time.time - m_fStartTime >= duration)
        {
            if (m_pButton != null)
            {
                m_pButton.interactable = true;
            }
            Destroy(this);
        }
    }
}
