/*
 * Forwards game events to the TalkingData analytics SDK. OnInitialize starts an SDK session with
 * the app id and channel from PlatformConfig and subscribes to login success. OnLogin then
 * registers the account (uin, type, name, level and server) and sets m_bIsLogin. Every reporting
 * method does nothing unless both the init and login flags are set. Pause and resume end and
 * restart the session, quit kills it, and dispose ends it and unsubscribes. Scene changes are
 * timed so the previous scene's duration can be reported.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using data;

public class TalkingDataManager : TInstance<TalkingDataManager>
{
    /// <summary>
    /// OnLogin sets this; nothing in this class clears it.
    /// </summary>
    bool m_bIsLogin;

    protected override void OnInitialize()
    {
        TalkingDataGA.OnStart(TInstance<PlatformConfig>.GetInstance.TalkingData_AppID, TInstance<PlatformConfig>.GetInstance.Channel_Name);
        LoginService.Instance.addEventListener("ON_LOGIN_SUCCESS", OnLogin);
        // The flag is set after the session has started, so the guards in the reporting methods
        // rely on the SDK being started.
        m_bIsInit = true;
        m_bIsLogin = false;
    }

    void OnLogin(TEvent pTEvent)
    {
        // A login event that arrives before initialization registers no account.
        if (!m_bIsInit)
            return;

        CmdRspLogin pCmdRspLogin = LoginService.Instance.loginInfo;

        TDGAAccount pTDGAAccount;
        // The account is keyed by the player's uin, converted to a string.
        pTDGAAccount = TDGAAccount.SetAccount(pCmdRspLogin.home_user_data.base_info.uin.ToString());
        pTDGAAccount.SetAccountType(TInstance<PlatformConfig>.GetInstance.TalkingData_AccountType);
        pTDGAAccount.SetAccountName(pCmdRspLogin.login_name);
        pTDGAAccount.SetLevel(pCmdRspLogin.home_user_data.base_info.level);
        pTDGAAccount.SetGameServer(pCmdRspLogin.home_user_data.base_info.base_k.ToString());

        m_bIsLogin = true;
    }

    protected override void OnDispose()
    {
        // The session is ended only if it was started, and the login listener is removed either
        // way.
        if (m_bIsInit)
            TalkingDataGA.OnEnd();

        LoginService.Instance.removeEventListener("ON_LOGIN_SUCCESS", OnLogin);
        base.OnDispose();
    }

    /// <summary>
    /// Pausing ends the session and resuming starts a new one with the same app id and channel.
    /// </summary>
    public void OnApplicationPause(bool bIsPause)
    {
        if (m_bIsInit)
        {
            if (bIsPause)
                TalkingDataGA.OnEnd();
            else
                TalkingDataGA.OnStart(TInstance<PlatformConfig>.GetInstance.TalkingData_AppID, TInstance<PlatformConfig>.GetInstance.Channel_Name);
        }
    }

    public void OnApplicationQuit()
    {
        if (m_bIsInit)
            TalkingDataGA.OnKill();
    }

    public void OnChargeRequest(string strOrderID, ProductVO pProductVO, string strPlatform)
    {
        // Reports the order id, product id, price, currency, cash amount and platform;
        // OnChargeSuccess later reuses the same order id.
        if (m_bIsInit && m_bIsLogin)
            TDGAVirtualCurrency.OnChargeRequest(strOrderID,
                                            pProductVO.nID.ToString(),
                                            pProductVO.pPurchaseIDVO.dPrice,
                                            pProductVO.pPurchaseIDVO.strCurrency,
                                            pProductVO.nCash,
                                            strPlatform);
    }

    public void OnChargeSuccess(string strOrderID)
    {
        if (m_bIsInit && m_bIsLogin)
            TDGAVirtualCurrency.OnChargeSuccess(strOrderID);
    }

    public void OnBuyItem(DBItemInfo pDBItemInfo)
    {
        if (m_bIsInit && m_bIsLogin)
        {
            // The price comes from the shop config for this item id, not from the purchase record.
            ShopItemVO pShopItemVO = ShopConfProxy.GetInstance.GetShopItemVOByID(pDBItemInfo.item_id);
            TDGAItem.OnPurchase(pDBItemInfo.item_id.ToString(), pDBItemInfo.item_num, pShopItemVO.nPrice);
        }
    }

    public void OnUseItem(UseItemData pUseItemData, int nNum = 1)
    {
        if (m_bIsInit && m_bIsLogin)
        {
            // Only the item id and count are reported; the count defaults to 1.
            TDGAItem.OnUse(pUseItemData.pItemVO.nID.ToString(), nNum);
        }
    }

    /// <summary>
    /// 统计推荐任务的普及情况
    /// </summary>
    public void OnSuggestQuestClick(BaseQuestVO pBaseQuestVO)
    {
        if (m_bIsInit && m_bIsLogin)
        {
            // The event "td_quest_counter" carries the quest id, the player level and the current
            // time string.
            Dictionary<string, object> pDictionary = new Dictionary<string, object>();
            pDictionary.Add("BaseQuestID", pBaseQuestVO.nID.ToString());
            pDictionary.Add("UserLevel", LoginService.Instance.loginInfo.home_user_data.base_info.level.ToString());
            pDictionary.Add("Date", TimeUtil.GetTimeString());
            TalkingDataGA.OnEvent("td_quest_counter", pDictionary);
        }
    }

    /// <summary>
    /// 统计引导
    /// </summary>
    public void OnTutoStart(int nID)
    {
        // Tutorial 5 becomes mission "T_5"; OnTutoEnd completes the same name.
        if (m_bIsInit && m_bIsLogin)
            TDGAMission.OnBegin("T_" + nID.ToString());
    }

    /// <summary>
    /// 统计引导
    /// </summary>
    public void OnTutoEnd(int nID)
    {
        if (m_bIsInit && m_bIsLogin)
            TDGAMission.OnCompleted("T_" + nID.ToString());
    }

    /// <summary>
    /// 统计基础任务
    /// </summary>
    public void OnBaseQuestComplete(int nID)
    {
        // Begins mission "M_" plus the id; OnBaseQuestGet calls OnCompleted on the same name.
        if (m_bIsInit && m_bIsLogin)
            TDGAMission.OnBegin("M_" + nID.ToString());
    }

    /// <summary>
    /// 统计基础任务
    /// </summary>
    public void OnBaseQuestGet(int nID)
    {
        if (m_bIsInit && m_bIsLogin)
            TDGAMission.OnCompleted("M_" + nID.ToString());
    }

    /// <summary>
    /// View统计
    /// </summary>
    /// <param name="strViewName">view类名</param>
    public void OnViewOpen(string strViewName)
    {
        if (m_bIsInit && m_bIsLogin)
        {
            // Only names containing "(Clone)", which Unity adds to instantiated objects, are
            // reported. For example, "BlackListView(Clone)" yields the event
            // "td_view_BlackListView_counter". Other names report nothing.
            if (strViewName.IndexOf("(Clone)") != -1)
                strViewName = strViewName.Replace("(Clone)", string.Empty);
            else
                return;

            Dictionary<string, object> pDictionary = new Dictionary<string, object>();
            pDictionary.Add("UserLevel", LoginService.Instance.loginInfo.home_user_data.base_info.level.ToString());
            TalkingDataGA.OnEvent("td_view_" + strViewName + "_counter", pDictionary);
        }
    }

    /// <summary>
    /// These hold the name of the scene currently shown and the timestamp at which it loaded.
    /// </summary>
    string m_strLevelName;
    uint m_uLevelStamp;

    /// <summary>
    /// 关卡统计
    /// </summary>
    /// <param name="strLevelName">场景名</param>
    public void OnLevelLoaded(string strLevelName)
    {
        if (m_bIsInit && m_bIsLogin)
        {
            // The duration is reported for the previous scene only when one exists and the name
            // changes. If the scene loaded at stamp 100 and the next one loads at 160, the
            // previous name gets Duration "60".
            if (!string.IsNullOrEmpty(m_strLevelName) && strLevelName != m_strLevelName)
            {
                Dictionary<string, object> pDictionary = new Dictionary<string, object>();
                pDictionary.Add("Duration", (TimeUtil.GetTimeStamp() - m_uLevelStamp).ToString());
                pDictionary.Add("UserLevel", LoginService.Instance.loginInfo.home_user_data.base_info.level.ToString());
                TalkingDataGA.OnEvent("td_level_" + m_strLevelName + "_counter", pDictionary);
            }

            // These run even when the name is unchanged, so loading the same scene again restarts
            // its timer without reporting.
            m_strLevelName = strLevelName;
            m_uLevelStamp = TimeUtil.GetTimeStamp();
        }
    }
}
