/*
 * Shows one alliance's details once the alliance service answers a request for them. create builds
 * the object; Awake runs inside its AddComponent and makes the empty texts and the hidden join
 * button. initView then subscribes to the simple-info event, sends the request and keeps its
 * transaction number. The matching answer fills the texts and may show the join button, and the
 * listener is removed when the view is destroyed.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Details of one alliance, built in code: a root "ALDetailsView" with "Text_Nick",
/// "Text_Member" and "Text_Server", filled from the alliance's simple info once the service
/// answers, a "JoinBtn" (active only for a player without alliance) and a "CloseBtn".
/// </summary>
public class ALDetailsView : MonoBehaviour
{
    private int m_nUnionID;
    private uint m_uTransDex;
    private Text m_pNickText;
    private Text m_pMemberText;
    private Text m_pServerText;
    private GameObject m_pJoinButton;

    public static ALDetailsView create()
    {
        GameObject pObject = new GameObject("ALDetailsView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<ALDetailsView>();
    }

    /// <summary>
    /// This runs within create's AddComponent, so the texts already exist before initView sends a
    /// request. The join button stays hidden until an answer shows that the player has no alliance.
    /// </summary>
    void Awake()
    {
        m_pNickText = ViewBuildUtil.AddText(transform, "Text_Nick", string.Empty);
        m_pMemberText = ViewBuildUtil.AddText(transform, "Text_Member", string.Empty);
        m_pServerText = ViewBuildUtil.AddText(transform, "Text_Server", string.Empty);
        m_pJoinButton = ViewBuildUtil.AddButton(transform, "JoinBtn", LM.getText("com@yes"), OnJoinBtnClick).gameObject;
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
        m_pJoinButton.SetActive(false);
    }

    public void initView(int nUnionID, GameObject pPreView)
    {
        m_nUnionID = nUnionID;
        GetComponent<PreView>().preView = pPreView;
        AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", OnGetAllianceInfo);
        m_uTransDex = AllianceCreateAndJoinService.instance.reqAllianceSimpleInfo(new List<int> { nUnionID });
    }

    private void OnGetAllianceInfo(TEvent e)
    {
        List<UnionSimpleInfo> pList = e.data as List<UnionSimpleInfo>;
        // Every requester receives this event, so answers to other transactions, or answers
        // without a list, are ignored.
        if (e.transDex != m_uTransDex || pList == null)
            return;
        // An answer that lacks this union id leaves the texts empty.
        UnionSimpleInfo pInfo = pList.Find(p => p.union_id == m_nUnionID);
        if (pInfo == null)
            return;

        m_pNickText.text = pInfo.union_nick;
        m_pMemberText.text = pInfo.union_member_num.ToString();
        m_pServerText.text = pInfo.union_server.ToString();
        m_pJoinButton.SetActive(LoginService.Instance.loginInfo.union_data == null);
    }

    public void OnJoinBtnClick()
    {
        AllianceCreateAndJoinService.instance.reqJoinAlliance(m_nUnionID);
        // The button is hidden right after sending, so repeated clicks send no more join requests.
        m_pJoinButton.SetActive(false);
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Without this removal, the service would keep holding this destroyed view's handler.
        if (AllianceCreateAndJoinService.hasIntance())
        {
            AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", OnGetAllianceInfo);
        }
    }
}
