using chat;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Options for one chat line (a child "ChatRenderOptionView" of the chat screen, shown by
/// MyChatRender): "Text_Name" the sender, "Text_Translation" the line translated on
/// "TranslateBtn", "MailBtn" writes to the sender, "CloseBtn" hides the panel. Children the
/// screen lacks are made.
/// </summary>
public class ChatRenderOptionView : MonoBehaviour
{
    private ChatInfo m_pChatInfo;
    private Text m_pNameText;
    private Text m_pTranslationText;

    public ChatInfo data
    {
        get { return m_pChatInfo; }
        set
        {
            m_pChatInfo = value;
            Build();
            m_pNameText.text = m_pChatInfo == null ? string.Empty : m_pChatInfo.uer_name;
            m_pTranslationText.text = string.Empty;
        }
    }

    void Awake()
    {
        Build();
    }

    private void Build()
    {
        if (m_pNameText != null)
            return;
        m_pNameText = ViewBuildUtil.AddText(transform, "Text_Name", null);
        m_pTranslationText = ViewBuildUtil.AddText(transform, "Text_Translation", null);
        ViewBuildUtil.AddButton(transform, "TranslateBtn", null, OnTranslateBtnClick);
        ViewBuildUtil.AddButton(transform, "MailBtn", null, OnMailBtnClick);
        ViewBuildUtil.AddButton(transform, "CloseBtn", null, OnCloseBtnClick);
    }

    public void OnTranslateBtnClick()
    {
        if (m_pChatInfo == null)
            return;
        ChatInfo pInfo = m_pChatInfo;
        TranslateService.GetInstance.Translate(pInfo, (TranslateVO pTranslateVO) =>
        {
            if (this != null && m_pChatInfo == pInfo)
            {
                m_pTranslationText.text = pTranslateVO.strTranslation;
            }
        });
    }

    public void OnMailBtnClick()
    {
        if (m_pChatInfo == null)
            return;
        SendMailView.Create().InitViewWithUserID(m_pChatInfo.user, null);
        OnCloseBtnClick();
    }

    public void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }
}
