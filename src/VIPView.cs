/*
 * Builds the premium screen in code and keeps it in step with VIPService. create adds PreView,
 * DestroyWhenBackKey and the view, whose Awake makes the text and button children at once. The
 * caller then passes the previous screen to initView, which listens for RSP_VIP_INFO_SUCCESS and
 * asks for fresh data. The listener only sets m_bInvalidate; when it is set, Update redraws
 * everything from the login copy, and otherwise it redraws only the countdown, so the time left
 * ticks every frame.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Premium screen, built in code: a root "VIPView" with "Text_Level", "Text_Point",
/// "Text_LeftTime" (premium time left, or not active) and "Text_Perks" (the perks of the
/// player's level from the premium config), and a "CloseBtn". It asks for the current state on
/// opening and redraws on RSP_VIP_INFO_SUCCESS.
/// </summary>
public class VIPView : MonoBehaviour
{
    private Text m_pLevelText;
    private Text m_pPointText;
    private Text m_pLeftTimeText;
    private Text m_pPerksText;
    private bool m_bInvalidate;

    public static VIPView create()
    {
        GameObject pObject = new GameObject("VIPView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<VIPView>();
    }

    void Awake()
    {
        m_pLevelText = ViewBuildUtil.AddText(transform, "Text_Level", string.Empty);
        m_pPointText = ViewBuildUtil.AddText(transform, "Text_Point", string.Empty);
        m_pLeftTimeText = ViewBuildUtil.AddText(transform, "Text_LeftTime", string.Empty);
        m_pPerksText = ViewBuildUtil.AddText(transform, "Text_Perks", string.Empty);
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    public void initView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;
        // The listener is added before the request is sent, so the answer cannot arrive unheard.
        TInstanceWithEventDispatcher<VIPService>.GetInstance.AddEventListener(VIPService.RSP_VIP_INFO_SUCCESS, OnVipInfoChange);
        TInstanceWithEventDispatcher<VIPService>.GetInstance.reqVipInfo();
        // Draws the stored login copy on the next frame without waiting for the server's answer.
        m_bInvalidate = true;
    }

    private void OnVipInfoChange(TEvent e)
    {
        m_bInvalidate = true;
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
        else if (m_pLeftTimeText != null && LoginService.Instance.loginInfo != null)
        {
            ShowLeftTime();
        }
    }

    private void RefreshView()
    {
        // Cleared first, so when login data is missing the screen stays as it is until the next
        // event sets the flag again.
        m_bInvalidate = false;
        DBVipInfo pVipInfo = LoginService.Instance.loginInfo == null ? null : LoginService.Instance.loginInfo.home_user_data.vip_info;
        if (pVipInfo == null)
            return;

        m_pLevelText.text = pVipInfo.vip_level.ToString();
        // N0 groups thousands with the current culture's separator, e.g. 12345 shows as 12,345 in
        // English cultures.
        m_pPointText.text = pVipInfo.points.ToString("N0");
        ShowLeftTime();

        VIPVO pVO = VIPProxy.instance.getVIPVOByLevel(pVipInfo.vip_level);
        List<string> pPerks = new List<string>();
        if (pVO != null)
        {
            // Listed in VIPVO field order; null or empty perks are skipped, so a level with three
            // perks shows three lines.
            string[] arrPerks = new string[] { pVO.strFreebuildtime, pVO.strResgrowup, pVO.strshowVIPInchat, pVO.strVipmission,
                pVO.strDailymission, pVO.strAlliancemission, pVO.strMarchspeed, pVO.strForgespeed, pVO.strAutodaily,
                pVO.strAutoalliance, pVO.strVipaward, pVO.strArmydam, pVO.strAttack, pVO.strDefence, pVO.strMaxhp, pVO.strArmycap };
            foreach (string strPerk in arrPerks)
            {
                if (!string.IsNullOrEmpty(strPerk))
                    pPerks.Add(strPerk);
            }
        }
        m_pPerksText.text = string.Join("\n", pPerks.ToArray());
    }

    private void ShowLeftTime()
    {
        int nLeft = TInstanceWithEventDispatcher<VIPService>.GetInstance.getLeftTime();
        // Recomputed from server time on each call; when no time is left, the localized not-active
        // text shows instead.
        m_pLeftTimeText.text = nLeft > 0 ? DateUtil.getTimeStr(nLeft) : LM.getText("com@Invalidate");
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // The HasInstance guard means closing the screen never starts the service just to
        // unsubscribe.
        if (TInstanceWithEventDispatcher<VIPService>.HasInstance)
            TInstanceWithEventDispatcher<VIPService>.GetInstance.RemoveEventListener(VIPService.RSP_VIP_INFO_SUCCESS, OnVipInfoChange);
    }
}
