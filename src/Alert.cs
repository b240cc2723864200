using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message box, built in code (no prefab): a root object "Alert" with a child "Text" showing the
/// message and the buttons "OKBtn" and, for a confirm, "CancelBtn", each a Button with a "Text"
/// child for its label. Show(onClose, text, ...) is a notice with one button; Show(text, onOk,
/// onCancel, ...) a confirm with two. Clicking a button closes the box and then calls its callback
/// with param. The message is looked up with LM.getText, so a raw "com@..." key shows its text and
/// other text is kept. While open it sits on top of the KeyManager's view stack, so the back key
/// does nothing to the views below it; forceDestroyWhenBackKey lets the back key close it (without
/// a callback).
/// </summary>
public class Alert : MonoBehaviour
{
    private static List<Alert> g_pAlertList = new List<Alert>();

    private Action<object> m_pOnOk;
    private Action<object> m_pOnCancel;
    private object m_pParam;
    private bool m_bClosed;
    private KeyManager m_pKeyManager;

    /// <summary>
    /// True while an Alert is open.
    /// </summary>
    public static bool hasInstance
    {
        get
        {
            g_pAlertList.RemoveAll(pAlert => pAlert == null);
            return g_pAlertList.Count > 0;
        }
    }

    /// <summary>
    /// Notice: one button labelled label (default the "com@OK" text); onClose(param) runs when it
    /// is clicked.
    /// </summary>
    public static Alert Show(Action<object> onClose, string text, object param = null, string label = "")
    {
        Alert pAlert = Create();
        pAlert.Init(text, onClose, null, param, label, null, false);
        return pAlert;
    }

    /// <summary>
    /// Confirm: OK (okText, default the "com@OK" text) runs onOk(param), Cancel (cancelText,
    /// default the "com@cancelLabel" text) runs onCancel(param) when given.
    /// </summary>
    public static Alert Show(string text, Action<object> onOk, Action<object> onCancel = null, object param = null, string okText = null, string cancelText = null)
    {
        Alert pAlert = Create();
        pAlert.Init(text, onOk, onCancel, param, okText, cancelText, true);
        return pAlert;
    }

    public bool forceDestroyWhenBackKey
    {
        get { return GetComponent<DestroyWhenBackKey>() != null; }
        set
        {
            DestroyWhenBackKey pBackKey = GetComponent<DestroyWhenBackKey>();
            if (value && pBackKey == null)
            {
                gameObject.AddComponent<DestroyWhenBackKey>();
            }
            else if (!value && pBackKey != null)
            {
                Destroy(pBackKey);
            }
        }
    }

    private static Alert Create()
    {
        GameObject pObject = new GameObject("Alert");
        return pObject.AddComponent<Alert>();
    }

    private void Init(string strText, Action<object> pOnOk, Action<object> pOnCancel, object pParam, string strOkText, string strCancelText, bool bIsConfirm)
    {
        m_pOnOk = pOnOk;
        m_pOnCancel = pOnCancel;
        m_pParam = pParam;

        ViewBuildUtil.AddText(transform, "Text", strText == null ? string.Empty : LM.getText(strText));
        ViewBuildUtil.AddButton(transform, "OKBtn", string.IsNullOrEmpty(strOkText) ? LM.getText("com@OK") : strOkText, OnClickOk);
        if (bIsConfirm)
        {
            ViewBuildUtil.AddButton(transform, "CancelBtn", string.IsNullOrEmpty(strCancelText) ? LM.getText("com@cancelLabel") : strCancelText, OnClickCancel);
        }

        g_pAlertList.Add(this);

        GameObject pKeyObject = GameObject.FindGameObjectWithTag("KeyManager");
        if (pKeyObject != null)
        {
            m_pKeyManager = pKeyObject.GetComponent<KeyManager>();
            if (m_pKeyManager != null)
            {
                m_pKeyManager.addView(gameObject);
            }
        }
    }

    private void OnClickOk()
    {
        if (Close() && m_pOnOk != null)
        {
            m_pOnOk(m_pParam);
        }
    }

    private void OnClickCancel()
    {
        if (Close() && m_pOnCancel != null)
        {
            m_pOnCancel(m_pParam);
        }
    }

    /// <summary>
    /// Closes once: false when already closed, so a second click calls nothing.
    /// </summary>
    private bool Close()
    {
        if (m_bClosed)
        {
            return false;
        }
        m_bClosed = true;
        g_pAlertList.Remove(this);
        Destroy(gameObject);
        return true;
    }

    private void OnDestroy()
    {
        g_pAlertList.Remove(this);
        if (m_pKeyManager != null)
        {
            m_pKeyManager.removeView(gameObject);
        }
    }
}
