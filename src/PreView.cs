using UnityEngine;

/// <summary>
/// Back link of a popup: preView is the screen it was opened from. Setting it hides that screen;
/// when this popup goes with isBack set (back key, back or close button), the screen is shown
/// again. A popup that goes without isBack (it hands over to another screen, e.g. the next mail)
/// leaves it as it is.
/// </summary>
public class PreView : MonoBehaviour
{
    private GameObject m_pPreView;

    public bool isBack;

    public GameObject preView
    {
        get { return m_pPreView; }
        set
        {
            m_pPreView = value;
            if (m_pPreView != null)
            {
                m_pPreView.SetActive(false);
            }
        }
    }

    private void OnDestroy()
    {
        if (isBack && m_pPreView != null)
        {
            m_pPreView.SetActive(true);
        }
    }
}
