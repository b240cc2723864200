/*
 * Keeps an event list that GetBaseEventInfo asks for and each RspGetEventList reply replaces; that
 * reply then sends one detail request per listed event, and detail replies are matched to list
 * entries by event type, not id. The m_bRequestingList flag lets only one list request be
 * outstanding at a time. Point notices are merged into the login data's per-player records keyed
 * by event id and type, which GetEventPointByID reads. Alliance totals are worked out again on
 * every call from the members' records in the alliance data.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// Kingdom events: the list of events of the player's server (GetBaseEventInfo), the details of
/// each (fetched when the list arrives), the player's points (loginInfo.home_user_data.event_info,
/// kept up to date by the server's point notices) and the alliance's points, summed from the
/// members' event records. Dispatches ON_EVENT_UPDATE after the list or a detail arrives and
/// ON_EVENT_POINT_CHANGE after a point notice. Starts with its first use; the list is fetched after
/// login.
/// </summary>
public class EventService : TInstanceWithEventDispatcher<EventService>
{
    public const string ON_EVENT_UPDATE = "ON_EVENT_UPDATE";
    public const string ON_EVENT_POINT_CHANGE = "ON_EVENT_POINT_CHANGE";

    private List<EventAdvancedVO> m_pEventList = new List<EventAdvancedVO>();
    /// <summary>
    /// Set while a list request is outstanding; cleared by the list reply whatever its result, and
    /// by OnLogin.
    /// </summary>
    private bool m_bRequestingList;

    public EventService()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        // Hooked before the first request below, so its reply is heard.
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        m_bIsInit = true;
        // When the service is first used after login, the login event has already passed, so the
        // list is asked for here.
        if (LoginService.Instance.loginInfo != null)
        {
            GetBaseEventInfo();
        }
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        base.OnDispose();
    }

    private void OnLogin(TEvent e)
    {
        // A new login clears the flag so a request the previous session never got a reply to does
        // not block this one.
        m_bRequestingList = false;
        GetBaseEventInfo();
    }

    public EventAdvancedVO GetEventAdvancedVOByType(int nType)
    {
        // Null when no listed event has that type.
        return m_pEventList.Find(p => p.pEventBaseInfo.type == nType);
    }

    /// <summary>
    /// Asks for the event list again; a request already on its way is not repeated.
    /// </summary>
    public void GetBaseEventInfo()
    {
        // Without login data there is no server id to send, so nothing is sent and the flag stays
        // clear.
        if (m_bRequestingList || LoginService.Instance.loginInfo == null)
            return;
        m_bRequestingList = true;

        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetEventList;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_get_event_list = new CmdReqGetEventList();
        pCsInfo.ext_info1.req_get_event_list.server_id = LoginService.Instance.loginInfo.home_user_data.base_info.base_k;
        SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void ReqEventInfo(EventBaseInfo pBaseInfo)
    {
        // Requires loginInfo to be set.
        CUserData pUser = LoginService.Instance.loginInfo.home_user_data;
        CmdReqGetEventInfo pCmd = new CmdReqGetEventInfo();
        pCmd.event_type = pBaseInfo.type;
        pCmd.user_level = pUser.base_info.level;
        pCmd.server_id = pUser.base_info.base_k;
        // union_id keeps its default when the player has no alliance.
        if (LoginService.Instance.loginInfo.union_data != null)
        {
            pCmd.union_id = LoginService.Instance.loginInfo.union_data.union_id;
        }
        // person_sec and union_sec are sent only once the player has point records; otherwise they
        // keep their defaults.
        if (pUser.event_info != null)
        {
            pCmd.person_sec = pUser.event_info.person_sec;
            pCmd.union_sec = pUser.event_info.union_sec;
        }

        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetEventInfo;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_get_event_info = pCmd;
        SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// The player's points in event nEventID of type nType; with bAlliance the alliance's points
    /// (all members' points in events of that type).
    /// </summary>
    public ulong GetEventPointByID(int nEventID, int nType, bool bAlliance)
    {
        if (LoginService.Instance.loginInfo == null)
            return 0;

        // The alliance total ignores nEventID: members with 300 and 200 points in events of that
        // type give 500.
        if (bAlliance)
        {
            ulong ulTotal = 0;
            GetAllianceEventRankInfoByEventType(nType).ForEach(p => ulTotal += p.ulPoint);
            return ulTotal;
        }

        GameEventInfo pEventInfo = LoginService.Instance.loginInfo.home_user_data.event_info;
        if (pEventInfo == null)
            return 0;
        // Both id and type must match; no record gives 0.
        OnceEventInfo pOnce = pEventInfo.event_info.Find(p => p.event_id == nEventID && p.event_type == nType);
        return pOnce == null ? 0 : pOnce.point;
    }

    /// <summary>
    /// Every member of the player's alliance with points in events of type nType, most points
    /// first.
    /// </summary>
    public List<AllianceEventRankInfo> GetAllianceEventRankInfoByEventType(int nType)
    {
        List<AllianceEventRankInfo> pList = new List<AllianceEventRankInfo>();
        // Without login or alliance data the list comes back empty.
        DBUnionData pUnionData = LoginService.Instance.loginInfo == null ? null : LoginService.Instance.loginInfo.union_data;
        if (pUnionData == null)
            return pList;

        foreach (DBUnionUser pUser in pUnionData.user_list)
        {
            ulong ulPoint = 0;
            // A member's points over all their events of that type are added, e.g. records of 40
            // and 60 give 100.
            pUser.event_info.ForEach(p => { if (p.event_type == nType) ulPoint += p.point; });
            // Members with no points are left out of the ranking.
            if (ulPoint > 0)
            {
                pList.Add(new AllianceEventRankInfo(pUser, ulPoint));
            }
        }
        // Comparing b with a sorts from most points down; List.Sort is not stable, so tied members
        // may come in any order.
        pList.Sort((a, b) => b.ulPoint.CompareTo(a.ulPoint));
        return pList;
    }

    public List<AllianceEventRankInfo> GetTop5AllianceEventRankInfoByEventType(int nType)
    {
        List<AllianceEventRankInfo> pList = GetAllianceEventRankInfoByEventType(nType);
        // Keeps the first five of the sorted list; five or fewer are returned whole.
        if (pList.Count > 5)
            pList.RemoveRange(5, pList.Count - 5);
        return pList;
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd == CmdID.RspGetEventList)
        {
            // Cleared before the result check, so a failed reply still lets the next request go
            // out.
            m_bRequestingList = false;
            if (pCsInfo.result != 0)
                return;
            // The old list is kept only to carry each type's fetched details over to the new entry
            // until fresh ones arrive.
            List<EventAdvancedVO> pOldList = m_pEventList;
            m_pEventList = new List<EventAdvancedVO>();
            foreach (EventBaseInfo pBaseInfo in pCsInfo.ext_info1.rsp_get_event_list.event_base_info)
            {
                EventAdvancedVO pVO = new EventAdvancedVO(pBaseInfo);
                EventAdvancedVO pOld = pOldList.Find(p => p.pEventBaseInfo.type == pBaseInfo.type);
                if (pOld != null)
                    pVO.pEventInfo = pOld.pEventInfo;
                m_pEventList.Add(pVO);
                // Detail replies come later through RspGetEventInfo.
                ReqEventInfo(pBaseInfo);
            }
            // Dispatched for the new list before any detail reply has come back.
            DispatchEvent(ON_EVENT_UPDATE);
        }
        else if (pCsInfo.cmd == CmdID.RspGetEventInfo)
        {
            // A failed reply, or one without event_info, is dropped with no event dispatched.
            if (pCsInfo.result != 0 || pCsInfo.ext_info1.rsp_get_event_info.event_info == null)
                return;
            EventInfo pInfo = pCsInfo.ext_info1.rsp_get_event_info.event_info;
            // A detail whose type is no longer in the list is dropped.
            EventAdvancedVO pVO = GetEventAdvancedVOByType(pInfo.type);
            if (pVO != null)
            {
                pVO.pEventInfo = pInfo;
                // The updated entry goes with the event, unlike the list dispatch, which carries
                // no data.
                DispatchEvent(ON_EVENT_UPDATE, pVO);
            }
        }
        else if (pCsInfo.cmd == CmdID.RspNoticeEventPoints)
        {
            if (LoginService.Instance.loginInfo == null)
                return;
            CUserData pUser = LoginService.Instance.loginInfo.home_user_data;
            // The record container is made on the first notice so the points have somewhere to go.
            if (pUser.event_info == null)
                pUser.event_info = new GameEventInfo();
            foreach (OnceEventInfo pOnce in pCsInfo.ext_info1.rsp_notice_event_points.event_info)
            {
                // A notice record replaces the stored one with the same id and type, or is
                // appended; stored records missing from the notice are kept.
                int nIndex = pUser.event_info.event_info.FindIndex(p => p.event_id == pOnce.event_id && p.event_type == pOnce.event_type);
                if (nIndex == -1)
                    pUser.event_info.event_info.Add(pOnce);
                else
                    pUser.event_info.event_info[nIndex] = pOnce;
            }
            // Dispatched even when the notice holds no records.
            DispatchEvent(ON_EVENT_POINT_CHANGE);
        }
    }
}
