using System.Collections.Generic;
using data;

/// <summary>
/// Alliance speed-up help. The alliance's open requests live in loginInfo.union_data.help_list
/// (UnionHelpInfo: owner uin, type 1-6, helper list, max helpers). The player asks for help on a
/// running timer (reqRequireHelp) and helps others (reqHelpAlliance); the server answers with the
/// new help list. Lower-case dispatcher: ON_HELP_LIST_CHANGE, ON_HELP_OTHER,
/// ON_I_SEND_HELP_REQUIRE.
/// </summary>
public class AllianceHelpService : EventDispatcher
{
    public const string ON_HELP_LIST_CHANGE = "ON_HELP_LIST_CHANGE";
    public const string ON_HELP_OTHER = "ON_HELP_OTHER";
    public const string ON_I_SEND_HELP_REQUIRE = "ON_I_SEND_HELP_REQUIRE";

    private static AllianceHelpService s_pInstance;

    public static bool hasInstance()
    {
        return s_pInstance != null;
    }

    public static AllianceHelpService instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new AllianceHelpService();
            }
            return s_pInstance;
        }
    }

    public AllianceHelpService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    /// <summary>
    /// Other members' requests the player can still help with: not the player's own, not helped
    /// by the player yet, and with a free helper slot.
    /// </summary>
    public int needHelpNumWithoutSelf
    {
        get
        {
            if (LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.union_data == null)
                return 0;
            int nUserID = LoginService.Instance.userID;
            return LoginService.Instance.loginInfo.union_data.help_list.FindAll(p =>
                p.uin != nUserID && p.uin_list.IndexOf(nUserID) == -1 && p.uin_list.Count < p.max_num).Count;
        }
    }

    /// <summary>
    /// Asks the alliance to help with one of the player's timers: nHelpType as in
    /// UnionHelpInfo.type (5 repair, 6 defence repair, ...), nParam the timer it concerns.
    /// </summary>
    public uint reqRequireHelp(int nHelpType, int nParam)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqUnionNeedSpeed;
        pCsInfo.req_union_need_speed = new CmdReqUnionNeedSpeed();
        pCsInfo.req_union_need_speed.type = nHelpType;
        pCsInfo.req_union_need_speed.param = nParam;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Helps each listed request once.
    /// </summary>
    public uint reqHelpAlliance(List<CSUnionSpeedInfo> pSpeedInfoList)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqUnionSpeed;
        pCsInfo.req_union_speed = new CmdReqUnionSpeed();
        pCsInfo.req_union_speed.speed_info.AddRange(pSpeedInfoList);
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd != CmdID.RspUnionSpeedListChange || pCsInfo.result != 0)
            return;
        if (LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.union_data == null)
            return;

        CmdRspUnionSpeedListChange pChange = pCsInfo.rsp_union_speed_list_change;
        DBUnionData pUnionData = LoginService.Instance.loginInfo.union_data;
        int nUserID = LoginService.Instance.userID;

        bool bNewOwnRequest = pChange.help_list.Exists(p =>
            p.uin == nUserID && !pUnionData.help_list.Exists(q => q.inst == p.inst && q.uin == p.uin));

        pUnionData.help_list.Clear();
        pUnionData.help_list.AddRange(pChange.help_list);

        if (pChange.help_score > 0 && LoginService.Instance.loginInfo.home_user_data.union_user_info != null)
        {
            LoginService.Instance.loginInfo.home_user_data.union_user_info.help_union_score = pChange.help_score;
        }

        dispatchEvent(ON_HELP_LIST_CHANGE);
        if (pChange.helper == nUserID)
        {
            dispatchEvent(ON_HELP_OTHER);
        }
        if (bNewOwnRequest)
        {
            dispatchEvent(ON_I_SEND_HELP_REQUIRE);
        }
    }
}
