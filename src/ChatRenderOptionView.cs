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
        m_pNameText = GetOrCreateText("Text_Name");
        m_pTranslationText = GetOrCreateText("Text_Translation");
        AddButton("TranslateBtn", OnTranslateBtnClick);
        AddButton("MailBtn", OnMailBtnClick);
        AddButton("CloseBtn", OnCloseBtnClick);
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

    private Transform GetOrCreate(string strName)
    {
        Transform pChild = transform.Find(strName);
        if (pChild == null)
        {
            GameObject pObject = new GameObject(strName);
            pObject.transform.SetParent(transform, false);
            pChild = pObject.transform;
        }
        return pChild;
    }

    private Text GetOrCreateText(string strName)
    {
        Transform pChild = GetOrCreate(strName);
        Text pText = pChild.GetComponent<Text>();
        if (pText == null)
            pText = pChild.gameObject.AddComponent<Text>();
        return pText;
    }

    private void AddButton(string strName, UnityEngine.Events.UnityAction pOnClick)
    {
        Transform pChild = GetOrCreate(strName);
        Button pButton = pChild.GetComponent<Button>();
        if (pButton == null)
            pButton = pChild.gameObject.AddComponent<Button>();
        pButton.onClick.AddListener(pOnClick);
    }
}
