using data;

/// <summary>
/// Premium (VIP) state: level, points and active time in loginInfo.home_user_data.vip_info.
/// Fetching the state (reqVipInfo) answers with the new state, which replaces the login copy, then
/// RSP_VIP_INFO_SUCCESS is dispatched. Starts with its first use.
/// </summary>
public class VIPService : TInstanceWithEventDispatcher<VIPService>
{
    public const string RSP_VIP_INFO_SUCCESS = "RSP_VIP_INFO_SUCCESS";

    public VIPService()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        base.OnDispose();
    }

    /// <summary>
    /// The level while the premium time runs, else 0.
    /// </summary>
    public int getEnableVIPLevel()
    {
        if (LoginService.Instance.loginInfo == null)
            return 0;
        DBVipInfo pVipInfo = LoginService.Instance.loginInfo.home_user_data.vip_info;
        if (pVipInfo == null)
            return 0;
        if ((long)pVipInfo.begin_time + pVipInfo.total_time <= LoginService.Instance.serverTime)
            return 0;
        return pVipInfo.vip_level;
    }

    /// <summary>
    /// Seconds of premium time left, 0 when not active.
    /// </summary>
    public int getLeftTime()
    {
        if (LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.home_user_data.vip_info == null)
            return 0;
        DBVipInfo pVipInfo = LoginService.Instance.loginInfo.home_user_data.vip_info;
        long lLeft = (long)pVipInfo.begin_time + pVipInfo.total_time - LoginService.Instance.serverTime;
        return lLeft > 0 ? (int)lLeft : 0;
    }

    public uint reqVipInfo()
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetVipInfo;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_get_vip_info = new CmdReqGetVipInfo();
        pCsInfo.ext_info1.req_get_vip_info.uin = LoginService.Instance.userID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.result != 0 || pCsInfo.ext_info1 == null || LoginService.Instance.loginInfo == null)
            return;

        if (pCsInfo.cmd == CmdID.RspGetVipInfo)
        {
            Apply(pCsInfo.ext_info1.rsp_get_vip_info.vip_info, pCsInfo.ext_info1.rsp_get_vip_info.source_change_info);
        }
    }

    private void Apply(DBVipInfo pVipInfo, SourceChangeInfo pSourceChangeInfo)
    {
        if (pVipInfo != null)
        {
            LoginService.Instance.loginInfo.home_user_data.vip_info = pVipInfo;
        }
        if (pSourceChangeInfo != null)
        {
            new HandleSourceChangeInfoCommand().excute(pSourceChangeInfo);
        }
        DispatchEvent(RSP_VIP_INFO_SUCCESS);
    }
}
