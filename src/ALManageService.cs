using data;

/// <summary>
/// Alliance management by its leaders: auto-join (open) flag, description and logo, leadership
/// transfer. Description and logo changes come back as the server's alliance-info notice, which
/// LoginService applies (ON_ALLIANCE_UNION_DATA_CHAGNE). Lower-case dispatcher.
/// </summary>
public class ALManageService : EventDispatcher
{
    /// <summary>
    /// Leadership moved; data = new leader id (boxed int).
    /// </summary>
    public const string AL_LEADER_CHANGE = "AL_LEADER_CHANGE";

    /// <summary>
    /// The auto-join flag was toggled; data = the new open_flag (boxed int).
    /// </summary>
    public const string ALCAJ_CHANGE_SUCCESS = "ALCAJ_CHANGE_SUCCESS";

    private static ALManageService s_pInstance;

    public static ALManageService instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new ALManageService();
            }
            return s_pInstance;
        }
    }

    public ALManageService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    public uint reqChangeLeader(int nUserID)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqChangeLeader;
        pCsInfo.req_change_leader = new CmdReqChangeLeader();
        pCsInfo.req_change_leader.user_id = nUserID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Asks for the opposite of the alliance's current open flag.
    /// </summary>
    public uint reqChangeOpenUnion()
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqOpenUnion;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_open_union = new CmdReqOpenUnion();
        pCsInfo.ext_info.req_open_union.open_flag = LoginService.Instance.loginInfo.union_data.open_flag == 1 ? 0 : 1;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// pValue: string for UNION_DESC, int for UNION_PIC.
    /// </summary>
    public uint reqChangeUnionSimpleData(UnionData_Type eType, object pValue)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqChangeUnionInfo;
        pCsInfo.ext_info = new CsExtInfo();
        CmdReqChangeUnionInfo pCmd = new CmdReqChangeUnionInfo();
        pCmd.type = (int)eType;
        if (eType == UnionData_Type.UNION_DESC)
        {
            pCmd.desc = pValue as string;
        }
        else if (eType == UnionData_Type.UNION_PIC)
        {
            pCmd.union_pic = (int)pValue;
        }
        pCsInfo.ext_info.req_change_union_info = pCmd;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd == CmdID.RspChangeLeader)
        {
            if (pCsInfo.result == 0)
            {
                dispatchEvent(AL_LEADER_CHANGE, pCsInfo.rsp_change_leader.user_id);
            }
            else
            {
                Alert.Show(null, LM.getText("com@Invalidate"));
            }
        }
        else if (pCsInfo.cmd == CmdID.RspOpenUnion)
        {
            if (pCsInfo.result == 0)
            {
                dispatchEvent(ALCAJ_CHANGE_SUCCESS, pCsInfo.ext_info.rsp_open_union.open_flag);
            }
        }
    }
}
