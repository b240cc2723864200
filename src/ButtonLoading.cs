using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Marks a control busy until the server answers the request reqId (the CsInfo.id that
/// SocketWrapper.SendData gave it): puts a child "ButtonLoading" (an Image covering the control,
/// taking its clicks) under it and, for a Button, turns the button off. When a server message with
/// that id arrives, after the services have handled it, the button comes back on and the child goes.
/// </summary>
public class ButtonLoading : MonoBehaviour
{
    private uint m_uReqID;
    private Button m_pButton;
    private bool m_bListening;

    /// <summary>
    /// pParam: callers pass null; nothing else is carried.
    /// </summary>
    public static void show(uint reqId, Button btn, object pParam = null)
    {
        if (btn == null)
        {
            return;
        }
        ButtonLoading pLoading = Create(reqId, btn.transform);
        pLoading.m_pButton = btn;
        btn.interactable = false;
    }

    public static void show(uint reqId, Transform t)
    {
        if (t == null)
        {
            return;
        }
        Create(reqId, t);
    }

    private static ButtonLoading Create(uint uReqID, Transform pParent)
    {
        GameObject pObject = new GameObject("ButtonLoading");
        pObject.transform.SetParent(pParent, false);
        pObject.AddComponent<Image>();
        ButtonLoading pLoading = pObject.AddComponent<ButtonLoading>();
        pLoading.m_uReqID = uReqID;
        SocketWrapper.Instance.OnSeverMsg += pLoading.OnSeverMsg;
        pLoading.m_bListening = true;
        return pLoading;
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if ((uint)pCsInfo.id != m_uReqID)
        {
            return;
        }
        StopListening();
        if (m_pButton != null)
        {
            m_pButton.interactable = true;
        }
        Destroy(gameObject);
    }

    private void StopListening()
    {
        if (m_bListening && SocketWrapper.hasInstance)
        {
            SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        }
        m_bListening = false;
    }

    private void OnDestroy()
    {
        StopListening();
    }
}
