using System.Collections.Generic;
using data;

/// <summary>
/// The defence building: defence units (home_user_data.defence_info: built, destroyed, in
/// production) and tactics missiles (home_user_data.tactics_missile), the build, repair and info
/// requests and the replies that change them. Dispatches ON_UPDATE_DEFENCE, ON_UPDATE_TACTICS
/// (stocks changed) and ON_UPDATE_REPAIR (destroyed units or the running job changed).
/// </summary>
public class DefenceSystemService : TInstanceWithEventDispatcher<DefenceSystemService>
{
    public const string ON_UPDATE_DEFENCE = "ON_UPDATE_DEFENCE";
    public const string ON_UPDATE_REPAIR = "ON_UPDATE_REPAIR";
    public const string ON_UPDATE_TACTICS = "ON_UPDATE_TACTICS";

    /// <summary>
    /// Which stock a defence request or reply is about.
    /// </summary>
    public const int TYPE_DEFENCE = 0;
    public const int TYPE_TACTICS = 1;

    /// <summary>
    /// CmdReqRepair.type of defence units.
    /// </summary>
    public const int REPAIR_TYPE_DEFENCE = 1;

    public DefenceSystemService()
    {
        // Replies are handled from the start; nothing else calls Initialize().
        Initialize();
    }

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        base.OnDispose();
    }

    private static CUserData userData
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return null;
            }
            return LoginService.Instance.loginInfo.home_user_data;
        }
    }

    private static int sum(List<DefenceInfo> pList)
    {
        int nTotal = 0;
        if (pList != null)
        {
            foreach (DefenceInfo pInfo in pList)
            {
                nTotal += pInfo.num;
            }
        }
        return nTotal;
    }

    /// <summary>
    /// Defence units and missiles built (both count against the defence building's capacity).
    /// </summary>
    public int GetALLUnitCount()
    {
        if (userData == null)
        {
            return 0;
        }
        int nTotal = 0;
        if (userData.defence_info != null)
        {
            nTotal += sum(userData.defence_info.defence_list);
        }
        if (userData.tactics_missile != null)
        {
            nTotal += sum(userData.tactics_missile.defence_list);
        }
        return nTotal;
    }

    /// <summary>
    /// Destroyed defence units that can be repaired.
    /// </summary>
    public int GetALLRepairableUnitCount()
    {
        if (userData == null || userData.defence_info == null)
        {
            return 0;
        }
        return sum(userData.defence_info.destory_list);
    }

    /// <summary>
    /// Built units (defence or missile) of one type.
    /// </summary>
    public int GetUnitCountByID(int nID)
    {
        if (userData == null)
        {
            return 0;
        }
        int nTotal = 0;
        if (userData.defence_info != null)
        {
            nTotal += sum(userData.defence_info.defence_list.FindAll(p => p.id == nID));
        }
        if (userData.tactics_missile != null)
        {
            nTotal += sum(userData.tactics_missile.defence_list.FindAll(p => p.id == nID));
        }
        return nTotal;
    }

    /// <summary>
    /// The missiles in stock.
    /// </summary>
    public List<DefenceInfo> GetTacticsUnitList()
    {
        if (userData == null || userData.tactics_missile == null)
        {
            return new List<DefenceInfo>();
        }
        return userData.tactics_missile.defence_list;
    }

    /// <summary>
    /// The running build or repair job of the defence building, or null when idle.
    /// </summary>
    public ProgressInfo GetProgressInfo()
    {
        return ProgressService.instance.getRunningProgressByType(ProgressType.DefenceProgrss, ProgressType.DefenceRepairProgress);
    }

    /// <summary>
    /// Repairs the destroyed units selected in BattleUnitRepairSession, over time or at once.
    /// </summary>
    public uint RepairUnit(bool bInstant)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqRepair;
        info.req_repair = new CmdReqRepair();
        info.req_repair.army.AddRange(BattleUnitRepairSession.GetInstance.GetSelectedArmy());
        info.req_repair.instant = bInstant ? 1 : 0;
        info.req_repair.type = REPAIR_TYPE_DEFENCE;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Builds nNum defence units or missiles of a type, over time or at once for cash.
    /// </summary>
    public uint BuildUnit(int nUnitID, int nNum, bool bInstant)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqDefenceBuild;
        info.req_defence_build = new CmdReqDefenceBuild();
        info.req_defence_build.id = nUnitID;
        info.req_defence_build.num = nNum;
        info.req_defence_build.instant = bInstant ? 1 : 0;
        info.req_defence_build.type = IsTacticsUnit(nUnitID) ? TYPE_TACTICS : TYPE_DEFENCE;
        return SocketWrapper.Instance.SendData(info);
    }

    public static bool IsTacticsUnit(int nUnitID)
    {
        List<BattleUnitVO> pTactics = BattleUnitProxy.instance.GetTacticsUnitVOs();
        return pTactics != null && pTactics.Exists(p => p.id == nUnitID);
    }

    public uint UpdateDefenceInfo()
    {
        return requestInfo(TYPE_DEFENCE);
    }

    public uint UpdateTacticsInfo()
    {
        return requestInfo(TYPE_TACTICS);
    }

    private uint requestInfo(int nType)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqDefenceInfo;
        info.req_defence_info = new CmdReqDefenceInfo();
        info.req_defence_info.type = nType;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Cancels the running build or repair job.
    /// </summary>
    public void CancelProgress(ProgressInfo pProgressInfo)
    {
        if (pProgressInfo != null)
        {
            ProgressService.instance.reqStopProgress(pProgressInfo.progress_inst);
        }
    }

    private void setStock(int nType, DBDefenceInfo pInfo)
    {
        if (pInfo == null || userData == null)
        {
            return;
        }
        if (nType == TYPE_TACTICS)
        {
            userData.tactics_missile = pInfo;
            DispatchEvent(ON_UPDATE_TACTICS);
        }
        else
        {
            userData.defence_info = pInfo;
            if (BattleUnitRepairSession.HasInstance && BattleUnitRepairSession.GetInstance.bIsDefence)
            {
                BattleUnitRepairSession.GetInstance.GenerateRepairUnitList();
            }
            DispatchEvent(ON_UPDATE_DEFENCE);
            DispatchEvent(ON_UPDATE_REPAIR);
        }
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || userData == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspDefenceInfo:
                if (info.rsp_defence_info != null)
                {
                    setStock(info.rsp_defence_info.type, info.rsp_defence_info.defence_info);
                }
                break;
            case CmdID.RspDefenceBuild:
                if (info.rsp_defence_build != null)
                {
                    applyCost(info.rsp_defence_build.source_change_info, info.rsp_defence_build.cash);
                    setStock(info.rsp_defence_build.type, info.rsp_defence_build.defence_info);
                }
                break;
            case CmdID.RspRepair:
                if (info.rsp_repair != null && info.rsp_repair.type == REPAIR_TYPE_DEFENCE)
                {
                    applyCost(info.rsp_repair.source_change_info, info.rsp_repair.cash);
                    setStock(TYPE_DEFENCE, info.rsp_repair.defence_info);
                }
                break;
            case CmdID.RspProgressSpeed:
                if (info.rsp_progress_speed != null)
                {
                    setStock(TYPE_DEFENCE, info.rsp_progress_speed.defence_info);
                    setStock(TYPE_TACTICS, info.rsp_progress_speed.tactics_missile);
                    DispatchEvent(ON_UPDATE_REPAIR);
                }
                break;
            case CmdID.RspProgressStop:
                // The stop reply carries no stock: a stopped build or repair gives its units back,
                // so the stock of that job is asked for again (param 12: missiles).
                ProgressInfo pStopped = info.ext_info1 != null && info.ext_info1.rsp_progress_stop != null ? info.ext_info1.rsp_progress_stop.del_progress : null;
                if (pStopped != null && (pStopped.type == ProgressType.DefenceProgrss || pStopped.type == ProgressType.DefenceRepairProgress))
                {
                    requestInfo(pStopped.param == "12" ? TYPE_TACTICS : TYPE_DEFENCE);
                }
                DispatchEvent(ON_UPDATE_REPAIR);
                break;
        }
    }

    private static void applyCost(SourceChangeInfo pSource, int nCash)
    {
        if (pSource != null)
        {
            new HandleSourceChangeInfoCommand().excute(pSource);
        }
        if (nCash != 0)
        {
            LoginService.Instance.updateCash(nCash);
        }
    }
}
