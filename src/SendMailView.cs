/*
 * Lets the player write a mail to one user. Create adds the view, and its Awake builds every
 * control and subscribes to the send-success event. One of the InitViewWith methods then sets the
 * addressee and the screen to return to. Sending passes the entered title and content to
 * MailService, and the success event closes the screen.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mail writing screen, built in code: a root "SendMailView" with "Text_To" (the addressee),
/// "InputField_Title", "InputField_Content", "SendBtn" and "CloseBtn". Sending goes through
/// MailService; the screen closes (back to the screen it came from) when the server confirms.
/// </summary>
public class SendMailView : MonoBehaviour
{
    private int m_nToUserID;
    private Text m_pToText;
    private InputField m_pTitleInput;
    private InputField m_pContentInput;
    private Button m_pSendButton;

    public static SendMailView Create()
    {
        GameObject pObject = new GameObject("SendMailView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<SendMailView>();
    }

    /// <summary>
    /// Awake runs inside AddComponent in Create, so the controls exist before any InitViewWith
    /// method is called.
    /// </summary>
    void Awake()
    {
        m_pToText = ViewBuildUtil.AddText(transform, "Text_To", string.Empty);
        m_pTitleInput = CreateInput("InputField_Title");
        m_pContentInput = CreateInput("InputField_Content");
        m_pSendButton = ViewBuildUtil.AddButton(transform, "SendBtn", LM.getText("com@sendMail"), OnSendBtnClick);
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@cancelLabel"), OnCloseBtnClick);
        MailService.GetInstance.AddEventListener(MailService.ON_SEND_MAIL_SUCCESS, OnSendSuccess);
    }

    /// <summary>
    /// Reply to a mail: to its sender, with the title marked as a reply.
    /// </summary>
    public void InitViewWithMessage(MailVO pMailVO, GameObject pPreView)
    {
        InitView(pMailVO.nUID_From, pMailVO.strFromName, pPreView);
        // Runs after InitView so the reply title is set last, e.g. "Hello" becomes "Re: Hello".
        m_pTitleInput.text = "Re: " + pMailVO.strTitle;
    }

    public void InitViewWithUserID(int nUserID, GameObject pPreView)
    {
        UserSimpleInfo pInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(nUserID);
        // Without cached user info, the addressee shows as the id number.
        InitView(nUserID, pInfo != null ? pInfo.name : nUserID.ToString(), pPreView);
    }

    public void InitViewWithUserSimpleInfo(UserSimpleInfo pInfo, GameObject pPreView)
    {
        InitView(pInfo.uin, pInfo.name, pPreView);
    }

    private void InitView(int nUserID, string strName, GameObject pPreView)
    {
        m_nToUserID = nUserID;
        m_pToText.text = strName;
        GetComponent<PreView>().preView = pPreView;
    }

    public void OnSendBtnClick()
    {
        // Only the content is required; an empty title is sent as is.
        if (string.IsNullOrEmpty(m_pContentInput.text))
            return;
        uint uReqID = MailService.GetInstance.SendMail(m_nToUserID, m_pTitleInput.text, m_pContentInput.text);
        ButtonLoading.show(uReqID, m_pSendButton, null);
    }

    /// <summary>
    /// Closes on any send-success event from MailService, marking the PreView as going back first,
    /// the same as the close button.
    /// </summary>
    private void OnSendSuccess(TEvent e)
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // HasInstance is checked so teardown does not call GetInstance on a service that has no
        // instance.
        if (MailService.HasInstance)
        {
            MailService.GetInstance.RemoveEventListener(MailService.ON_SEND_MAIL_SUCCESS, OnSendSuccess);
        }
    }

    private InputField CreateInput(string strName)
    {
        GameObject pObject = new GameObject(strName);
        pObject.transform.SetParent(transform, false);
        InputField pInput = pObject.AddComponent<InputField>();
        // Each field starts empty, so a reply only has its title filled.
        pInput.text = string.Empty;
        return pInput;
    }
}
