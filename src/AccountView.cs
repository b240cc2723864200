/*
 * Shows the player's bound login name, or for a guest a form that binds a login name and password
 * to the game. Awake builds the UI, subscribes to server messages and draws once. The bind button
 * sends a registration request, and the registration answer stores the returned name, shows an
 * alert and redraws. The socket handler is removed when the view is destroyed.
 */
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's account, built in code: a root "AccountView" with "Text_Account" (the bound
/// login name, or the guest text) and, for a guest, "InputField_Account", "InputField_Password"
/// and "BindBtn", which binds the game to that login (the server answers with the bound name),
/// and a "CloseBtn". The shop opens it for guests, since purchases need a bound account.
/// </summary>
public class AccountView : MonoBehaviour
{
    private Text m_pAccountText;
    private InputField m_pAccountInput;
    private InputField m_pPasswordInput;
    private GameObject m_pBindPanel;

    public static AccountView create()
    {
        GameObject pObject = new GameObject("AccountView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<AccountView>();
    }

    void Awake()
    {
        m_pAccountText = ViewBuildUtil.AddText(transform, "Text_Account", string.Empty);
        m_pBindPanel = new GameObject("BindPanel");
        m_pBindPanel.transform.SetParent(transform, false);
        m_pAccountInput = CreateInput(m_pBindPanel.transform, "InputField_Account");
        m_pPasswordInput = CreateInput(m_pBindPanel.transform, "InputField_Password");
        ViewBuildUtil.AddButton(m_pBindPanel.transform, "BindBtn", LM.getText("com@BindAccount"), OnBindBtnClick);
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        // The view receives every server message, and OnSeverMsg keeps only the registration
        // answers.
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        RefreshView();
    }

    /// <summary>
    /// This also runs after each registration answer. A registered account shows its login name
    /// with the form hidden, and a guest sees the guest text with the form shown.
    /// </summary>
    private void RefreshView()
    {
        bool bRegistered = LoginService.Instance.isRegisterdAccount;
        m_pAccountText.text = bRegistered ? LoginService.Instance.loginInfo.login_name : LM.getText("com@PurchaseAccountAlert");
        m_pBindPanel.SetActive(!bRegistered);
    }

    public void OnBindBtnClick()
    {
        // Both fields must be filled; otherwise the click sends nothing and shows no message.
        if (string.IsNullOrEmpty(m_pAccountInput.text) || string.IsNullOrEmpty(m_pPasswordInput.text))
            return;
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqRegist;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_regist = new CmdReqRegist();
        pCsInfo.ext_info1.req_regist.login_name = m_pAccountInput.text;
        pCsInfo.ext_info1.req_regist.password = m_pPasswordInput.text;
        SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd != CmdID.RspRegist)
            return;
        // Only a success while login data exists stores the name returned by the server. Any
        // failure code, or a success with no login data, gets the wrong-name alert.
        if (pCsInfo.result == 0 && LoginService.Instance.loginInfo != null)
        {
            LoginService.Instance.loginInfo.login_name = pCsInfo.ext_info1.rsp_regist.login_name;
            Alert.Show(null, LM.getText("com@changeSuccess"));
        }
        else
        {
            Alert.Show(null, LM.getText("com@wrongName"));
        }
        RefreshView();
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Without removing the handler, the socket would keep calling OnSeverMsg on this destroyed
        // view.
        if (SocketWrapper.hasInstance)
        {
            SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        }
    }

    /// <summary>
    /// Makes a bare child InputField that starts empty; OnBindBtnClick reads its text when clicked.
    /// </summary>
    private static InputField CreateInput(Transform pParent, string strName)
    {
        GameObject pObject = new GameObject(strName);
        pObject.transform.SetParent(pParent, false);
        InputField pInput = pObject.AddComponent<InputField>();
        pInput.text = string.Empty;
        return pInput;
    }
}
