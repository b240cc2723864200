/*
 * Builds a player's details popup in code and fills it from the server's simple-info reply.
 * create() sets up the view object. initView() adds the texts and buttons and registers for
 * ON_GET_USER_SIMPLE_INFO. It then asks for this one user and stores the request index.
 * OnGetUserInfo fills the texts only for the reply carrying that index. OnDestroy removes the
 * listener.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A player's details, built in code: a root "PlayerDetailsView" with "Text_Name", "Text_Power",
/// "Text_Hero", "Text_Alliance" (filled when the player's simple info arrives), "Text_Kingdom",
/// a "MailBtn" (other players only) and a "CloseBtn".
/// </summary>
public class PlayerDetailsView : MonoBehaviour
{
    private int m_nUserID;
    private uint m_uTransDex;

    public static PlayerDetailsView create()
    {
        GameObject pObject = new GameObject("PlayerDetailsView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<PlayerDetailsView>();
    }

    /// <summary>
    /// nKingdom below 0: not known.
    /// </summary>
    public void initView(int nUserID, int nKingdom, GameObject pPreView)
    {
        m_nUserID = nUserID;
        GetComponent<PreView>().preView = pPreView;

        ViewBuildUtil.AddText(transform, "Text_Name", string.Empty);
        ViewBuildUtil.AddText(transform, "Text_Power", string.Empty);
        ViewBuildUtil.AddText(transform, "Text_Hero", string.Empty);
        ViewBuildUtil.AddText(transform, "Text_Alliance", string.Empty);
        // A negative kingdom leaves the text empty.
        ViewBuildUtil.AddText(transform, "Text_Kingdom", nKingdom < 0 ? string.Empty : nKingdom.ToString());
        // Compared with the logged-in user's id, so the player's own details get no mail button.
        if (nUserID != LoginService.Instance.userID)
        {
            ViewBuildUtil.AddButton(transform, "MailBtn", LM.getText("com@sendMail"), OnMailBtnClick);
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_GET_USER_SIMPLE_INFO, OnGetUserInfo);
        // The returned index lets OnGetUserInfo ignore simple-info replies to other views'
        // requests, since every listener receives them.
        m_uTransDex = AllianceCreateAndJoinService.instance.reqUserSimpleInfo(new List<int> { nUserID });
    }

    private void OnGetUserInfo(TEvent e)
    {
        List<UserSimpleInfo> pList = e.data as List<UserSimpleInfo>;
        if (e.transDex != m_uTransDex || pList == null)
            return;
        // The reply is a list, so the entry for this view's user is picked out by uin.
        UserSimpleInfo pInfo = pList.Find(p => p.uin == m_nUserID);
        if (pInfo == null)
            return;
        transform.Find("Text_Name").GetComponent<Text>().text = pInfo.name;
        // The "N0" format adds group separators and no decimals, e.g. 1234567 becomes "1,234,567"
        // under an English culture.
        transform.Find("Text_Power").GetComponent<Text>().text = pInfo.score.ToString("N0");
        transform.Find("Text_Hero").GetComponent<Text>().text = pInfo.hero_name;
        // An alliance id of 0 is shown as empty text.
        transform.Find("Text_Alliance").GetComponent<Text>().text = pInfo.union_id == 0 ? string.Empty : pInfo.union_id.ToString();
    }

    public void OnMailBtnClick()
    {
        SendMailView.Create().InitViewWithUserID(m_nUserID, gameObject);
    }

    public void OnCloseBtnClick()
    {
        // Setting isBack first makes PreView's OnDestroy show the opening screen again.
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // The listener is only removed when the service exists.
        if (AllianceCreateAndJoinService.hasIntance())
        {
            AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_GET_USER_SIMPLE_INFO, OnGetUserInfo);
        }
    }
}
