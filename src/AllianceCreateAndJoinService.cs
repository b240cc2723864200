/*
 * Sends alliance requests over SocketWrapper and turns the server's replies into changes to
 * LoginService.Instance.loginInfo and named events. The first use of instance builds the object,
 * whose constructor hooks OnSeverMsg into the socket's message event. After that, each req method
 * only builds a CsInfo and returns the id SendData gives it, and OnSeverMsg routes each reply by
 * its cmd. Lookup replies go out through DispatchWithTransDex, so a caller can match the event's
 * transDex against the id its request returned. Entering and leaving an alliance both replace
 * loginInfo.union_data, so anything reading it must allow for null.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// Alliance membership and lookups: browsing and searching alliances, alliance and player simple
/// info (cached by user id), member positions, joining, invitations and member changes. Replies
/// update LoginService.loginInfo (union_data, home_user_data.union_user_info) and dispatch the
/// events the alliance screens listen for. Lower-case dispatcher; created on first use.
/// </summary>
public class AllianceCreateAndJoinService : EventDispatcher
{
    /// <summary>
    /// Event names that listeners register with. The payload each one carries is given on the
    /// request or reply method that sends it.
    /// </summary>
    public const string ON_ALLIANCE_MEMBER_CHANGE = "ON_ALLIANCE_MEMBER_CHANGE";
    public const string ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE = "ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE";
    public const string ON_CREATE_ALLIANCE = "ON_CREATE_ALLIANCE";
    public const string ON_LEAVE_ALLIANCE = "ON_LEAVE_ALLIANCE";
    public const string ON_USER_INVITE_LIST_CHANGE = "ON_USER_INVITE_LIST_CHANGE";
    public const string ON_USER_SENT_LIST_CHANGE = "ON_USER_SENT_LIST_CHANGE";
    public const string ON_ALLIANCE_INVITE_LIST_CHANGE = "ON_ALLIANCE_INVITE_LIST_CHANGE";
    public const string ON_SEARCH_ALLIANCE_IDS = "ON_SEARCH_ALLIANCE_IDS";
    public const string ON_SEARCH_ALL_ALLIANCE_IDS = "ON_SEARCH_ALL_ALLIANCE_IDS";
    public const string ON_GET_ALLIANCE_SIMPLE_INFO = "ON_GET_ALLIANCE_SIMPLE_INFO";
    public const string ON_GET_USER_SIMPLE_INFO = "ON_GET_USER_SIMPLE_INFO";
    public const string ON_GET_ALLIANCE_POS = "ON_GET_ALLIANCE_POS";

    /// <summary>
    /// Member change kinds of CmdRspUnionMemberChange.type.
    /// </summary>
    public const int MEMBER_CHANGE_REMOVE = 2;

    /// <summary>
    /// Set by the instance getter on first use. hasIntance can test for it without creating it, and
    /// so without subscribing to socket messages.
    /// </summary>
    private static AllianceCreateAndJoinService s_pInstance;

    /// <summary>
    /// Player info keyed by uin, filled from RspGetUserSimpleInfo replies and
    /// RspNoticeUserSimpleInfoChange notices. Entries are overwritten in this class but never
    /// removed.
    /// </summary>
    private Dictionary<int, UserSimpleInfo> m_pUserSimpleInfoDictionary = new Dictionary<int, UserSimpleInfo>();
    /// <summary>
    /// Ids asked for and not yet answered. An id leaves only when a reply lists it, so an id the
    /// server does not return stays here, and getUserSimpleInfoByID does not ask for it again.
    /// </summary>
    private List<int> m_pRequestingUserIDList = new List<int>();

    public static bool hasIntance()
    {
        return s_pInstance != null;
    }

    public static AllianceCreateAndJoinService instance
    {
        get
        {
            // Created lazily; the constructor's socket subscription happens here.
            if (s_pInstance == null)
            {
                s_pInstance = new AllianceCreateAndJoinService();
            }
            return s_pInstance;
        }
    }

    /// <summary>
    /// Subscribes OnSeverMsg to every server message; OnSeverMsg picks out the commands this
    /// service handles.
    /// </summary>
    public AllianceCreateAndJoinService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    private DBUnionData pUnionData
    {
        // Null before login info exists, and while the player has no alliance, because
        // LeaveAlliance sets union_data to null.
        get { return LoginService.Instance.loginInfo == null ? null : LoginService.Instance.loginInfo.union_data; }
    }

    //--------------------------------------------------------------------------
    //  Lookups
    //--------------------------------------------------------------------------

    public bool getIsAllianceMember(int nUserID)
    {
        // Read once into a local so the null check and the search use the same object.
        DBUnionData pData = pUnionData;
        if (pData == null)
            return false;
        return pData.user_list.Exists(p => p.user_id == nUserID);
    }

    /// <summary>
    /// Cached info of a player, or null. With bRequestIfMissing (the default) an unknown player is
    /// asked for once; ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE tells when it has arrived.
    /// </summary>
    public UserSimpleInfo getUserSimpleInfoByID(int nUserID, bool bRequestIfMissing = true)
    {
        UserSimpleInfo pInfo;
        // A cached entry is returned without any request, even if it may since have changed on the
        // server side; notices keep it current.
        if (m_pUserSimpleInfoDictionary.TryGetValue(nUserID, out pInfo))
            return pInfo;

        // Example: the first call for id 42 sends a request and returns null. A second call before
        // the reply finds 42 pending and sends nothing. After the reply, the dictionary answers.
        if (bRequestIfMissing && m_pRequestingUserIDList.IndexOf(nUserID) == -1)
        {
            reqUserSimpleInfo(new List<int> { nUserID });
        }
        return null;
    }

    //--------------------------------------------------------------------------
    //  Requests
    //--------------------------------------------------------------------------

    /// <summary>
    /// Every alliance of the player's server -> ON_SEARCH_ALL_ALLIANCE_IDS (List&lt;int&gt;).
    /// </summary>
    public uint reqGetAllianceList()
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetUnionList;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_get_union_list = new CmdReqGetUnionList();
        // The server id comes from home_user_data.base_info.base_k. Nothing here checks loginInfo
        // for null, so this needs login data loaded.
        pCsInfo.ext_info1.req_get_union_list.server_id = LoginService.Instance.loginInfo.home_user_data.base_info.base_k;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Alliances whose name or nick contains the keyword -> ON_SEARCH_ALLIANCE_IDS (List&lt;int&gt;).
    /// </summary>
    public uint reqSearchAlliance(string strKeyword)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqSearchUnion;
        pCsInfo.req_search_union = new CmdReqSearchUnion();
        // The keyword is sent as given; the matching happens on the server.
        pCsInfo.req_search_union.name = strKeyword;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// -> ON_GET_ALLIANCE_SIMPLE_INFO (List&lt;UnionSimpleInfo&gt;, transDex = the returned id).
    /// </summary>
    public uint reqAllianceSimpleInfo(List<int> pUnionIDList)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetUnionSimpleInfo;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_get_union_simple_info = new CmdReqGetUnionSimpleInfo();
        pCsInfo.ext_info.req_get_union_simple_info.union_id_list.AddRange(pUnionIDList);
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// -> ON_GET_USER_SIMPLE_INFO (List&lt;UserSimpleInfo&gt;, transDex = the returned id); the
    /// answers are also cached for getUserSimpleInfoByID.
    /// </summary>
    public uint reqUserSimpleInfo(List<int> pUserIDList)
    {
        // Marks each id as pending, skipping ones already listed so the pending list holds no
        // duplicates. The message itself still carries every id passed in, including
        // already-pending ones.
        foreach (int nID in pUserIDList)
        {
            if (m_pRequestingUserIDList.IndexOf(nID) == -1)
                m_pRequestingUserIDList.Add(nID);
        }
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetUserSimpleInfo;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_get_user_simple_info = new CmdReqGetUserSimpleInfo();
        pCsInfo.ext_info.req_get_user_simple_info.uin_list.AddRange(pUserIDList);
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Asks for the simple info of every member of the player's alliance (on login and on entering
    /// one), so the member rows, which read getUserSimpleInfoByID once, show the names.
    /// </summary>
    public void reqMemberSimpleInfo()
    {
        // Sends nothing when the player has no alliance or its member list is empty.
        if (pUnionData != null && pUnionData.user_list.Count > 0)
        {
            // Asks for every member, including the player and members already cached.
            reqUserSimpleInfo(pUnionData.user_list.ConvertAll(p => p.user_id));
        }
    }

    /// <summary>
    /// City of an alliance member -> ON_GET_ALLIANCE_POS (MapCityNode).
    /// </summary>
    public uint reqAlliancePosByID(int nUserID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetUnionPos;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_get_union_pos = new CmdReqGetUnionPos();
        pCsInfo.ext_info.req_get_union_pos.user_id = nUserID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Applies to an alliance; an open alliance takes the player at once.
    /// </summary>
    public uint reqJoinAlliance(int nUnionID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqJoinUnion;
        pCsInfo.req_join_union = new CmdReqJoinUnion();
        pCsInfo.req_join_union.union_id = nUnionID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Withdraws the player's application to an alliance.
    /// </summary>
    public uint reqCancelJoin(int nUnionID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqCancelJoin;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_cancel_join = new CmdReqCancelJoin();
        pCsInfo.ext_info.req_cancel_join.union_id = nUnionID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Accepts an alliance's invitation.
    /// </summary>
    public uint reqAgreeInvite(int nUnionID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqAgreeInvite;
        pCsInfo.req_agree_invite = new CmdReqAgreeInvite();
        pCsInfo.req_agree_invite.union_id = nUnionID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    //--------------------------------------------------------------------------
    //  Replies and notices
    //--------------------------------------------------------------------------

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        // In most cases a reply with a nonzero result is dropped without any event.
        // RspNoticeUserSimpleInfoChange and RspUnionMemberChange are handled without checking
        // result.
        switch (pCsInfo.cmd)
        {
            case CmdID.RspGetUnionList:
                if (pCsInfo.result == 0)
                {
                    // Copies the id list, so listeners receive their own list rather than the
                    // message's.
                    dispatchEvent(ON_SEARCH_ALL_ALLIANCE_IDS, new List<int>(pCsInfo.ext_info1.rsp_get_union_list.union_id_list));
                }
                break;
            case CmdID.RspSearchUnion:
                if (pCsInfo.result == 0)
                {
                    dispatchEvent(ON_SEARCH_ALLIANCE_IDS, new List<int>(pCsInfo.rsp_search_union.union_id_list));
                }
                break;
            case CmdID.RspGetUnionSimpleInfo:
                if (pCsInfo.result == 0)
                {
                    // Here the payload is the message's own list, not a copy.
                    DispatchWithTransDex(ON_GET_ALLIANCE_SIMPLE_INFO, pCsInfo.ext_info.rsp_get_union_simple_info.union_info_list, pCsInfo.id);
                }
                break;
            case CmdID.RspGetUserSimpleInfo:
                if (pCsInfo.result == 0)
                {
                    List<UserSimpleInfo> pList = pCsInfo.ext_info.rsp_get_user_simple_info.user_info_list;
                    // Caches each returned player and clears its pending mark before any event
                    // fires, so listeners that call getUserSimpleInfoByID already get the new
                    // data.
                    pList.ForEach(p => {
                        m_pUserSimpleInfoDictionary[p.uin] = p;
                        m_pRequestingUserIDList.Remove(p.uin);
                    });
                    // Two events go out: the transDex one for the caller that asked, and the
                    // general change event that every screen showing names listens for.
                    DispatchWithTransDex(ON_GET_USER_SIMPLE_INFO, pList, pCsInfo.id);
                    dispatchEvent(ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, pList);
                }
                break;
            case CmdID.RspNoticeUserSimpleInfoChange:
                {
                    UserSimpleInfo pInfo = pCsInfo.ext_info.rsp_notice_user_info_change.user_info;
                    // A pushed change updates the cache but leaves the pending list alone.
                    m_pUserSimpleInfoDictionary[pInfo.uin] = pInfo;
                    dispatchEvent(ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, new List<UserSimpleInfo> { pInfo });
                }
                break;
            case CmdID.RspGetUnionPos:
                if (pCsInfo.result == 0)
                {
                    DispatchWithTransDex(ON_GET_ALLIANCE_POS, pCsInfo.ext_info.rsp_get_union_pos.city_node, pCsInfo.id);
                }
                break;
            case CmdID.RspUnionMemberChange:
                // Passed on without a result check; OnMemberChange does its own null checks.
                OnMemberChange(pCsInfo.rsp_union_member_change);
                break;
            case CmdID.RspNoticeJoin:
                if (pCsInfo.result == 0)
                {
                    OnJoinNotice(pCsInfo.rsp_notice_join);
                }
                break;
            case CmdID.RspNoticeInvite:
                if (pCsInfo.result == 0)
                {
                    OnInviteNotice(pCsInfo.rsp_notice_invite);
                }
                break;
            case CmdID.RspCreateUnion:
                if (pCsInfo.result == 0)
                {
                    // Creating an alliance takes the same path as joining one: new union data, the
                    // player's record, then member names.
                    EnterAlliance(pCsInfo.rsp_create_union.union_data, pCsInfo.rsp_create_union.union_user_info);
                }
                break;
            case CmdID.RspQuitUnion:
                if (pCsInfo.result == 0)
                {
                    // Quitting passes the player's new record, which LeaveAlliance stores.
                    LeaveAlliance(pCsInfo.rsp_quit_union.union_user_info);
                }
                break;
        }
    }

    private void DispatchWithTransDex(string strName, object pData, int nID)
    {
        TEvent pEvent = new TEvent();
        pEvent.name = strName;
        pEvent.data = pData;
        // The reply's int id is cast to uint to match the return type of the req methods.
        pEvent.transDex = (uint)nID;
        dispatchEvent(pEvent);
    }

    /// <summary>
    /// A member joined, changed rank or left. Leaving the list (expelled or quit) removes the
    /// record; the player's own removal means the player left the alliance.
    /// </summary>
    private void OnMemberChange(CmdRspUnionMemberChange pChange)
    {
        DBUnionData pData = pUnionData;
        // Does nothing without an alliance or without a member record in the change.
        if (pData == null || pChange == null || pChange.union_user == null)
            return;

        DBUnionUser pUser = pChange.union_user;
        int nIndex = pData.user_list.FindIndex(p => p.user_id == pUser.user_id);
        // Example: type 2 for user 7 removes user 7 if listed. Any other type replaces user 7's
        // record if listed, or appends it.
        if (pChange.type == MEMBER_CHANGE_REMOVE)
        {
            if (nIndex != -1)
                pData.user_list.RemoveAt(nIndex);
        }
        else if (nIndex != -1)
        {
            pData.user_list[nIndex] = pUser;
        }
        else
        {
            pData.user_list.Add(pUser);
        }

        // Fires even when a removal named a user who was not in the list.
        dispatchEvent(ON_ALLIANCE_MEMBER_CHANGE, pUser);

        // Comes after the member event, so listeners see the removal before ON_LEAVE_ALLIANCE.
        // Passing null keeps the player's current union_user_info.
        if (pChange.type == MEMBER_CHANGE_REMOVE && pUser.user_id == LoginService.Instance.userID)
        {
            LeaveAlliance(null);
        }
    }

    /// <summary>
    /// The player's applications changed; with union_data the player is now a member.
    /// </summary>
    private void OnJoinNotice(CmdRspNoticeJoin pNotice)
    {
        if (pNotice.union_user_info != null)
        {
            // Replaces the player's whole alliance record, which holds the applications and
            // invitations.
            LoginService.Instance.loginInfo.home_user_data.union_user_info = pNotice.union_user_info;
            // The player's invitations come with it: a join clears them.
            dispatchEvent(ON_USER_INVITE_LIST_CHANGE);
        }
        if (pNotice.union_data != null)
        {
            // Passes null so that the record stored just above, if any, is not overwritten.
            EnterAlliance(pNotice.union_data, null);
        }
        // Sent on every join notice, whatever it carried.
        dispatchEvent(ON_USER_SENT_LIST_CHANGE);
    }

    /// <summary>
    /// Invitations to the player (union_user_info) or from the player's alliance (invite_id_list).
    /// </summary>
    private void OnInviteNotice(CmdRspNoticeInvite pNotice)
    {
        if (pNotice.union_user_info != null)
        {
            LoginService.Instance.loginInfo.home_user_data.union_user_info = pNotice.union_user_info;
            dispatchEvent(ON_USER_INVITE_LIST_CHANGE);
        }
        // Applies only when the notice concerns the player's current alliance. The invite list is
        // replaced whole, not merged.
        if (pNotice.union_id != 0 && pUnionData != null && pNotice.union_id == pUnionData.union_id)
        {
            pUnionData.invite_id_list.Clear();
            pUnionData.invite_id_list.AddRange(pNotice.invite_id_list);
            dispatchEvent(ON_ALLIANCE_INVITE_LIST_CHANGE);
        }
    }

    private void EnterAlliance(DBUnionData pData, DBUnionUserData pUserData)
    {
        // Replaces the alliance data whole. ON_CREATE_ALLIANCE below fires for both creating and
        // joining.
        LoginService.Instance.loginInfo.union_data = pData;
        if (pUserData != null)
        {
            LoginService.Instance.loginInfo.home_user_data.union_user_info = pUserData;
        }
        // Sent before the event so member names start loading while screens open.
        reqMemberSimpleInfo();
        dispatchEvent(ON_CREATE_ALLIANCE);
    }

    private void LeaveAlliance(DBUnionUserData pUserData)
    {
        // Clearing union_data makes getIsAllianceMember return false and makes the help count
        // zero.
        LoginService.Instance.loginInfo.union_data = null;
        if (pUserData != null)
        {
            LoginService.Instance.loginInfo.home_user_data.union_user_info = pUserData;
        }
        dispatchEvent(ON_LEAVE_ALLIANCE);
    }
}
