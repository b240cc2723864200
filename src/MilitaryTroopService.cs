using System.Collections.Generic;
using data;

/// <summary>
/// The player's troops: the army at home (army_info.army), the damaged units of the repair center
/// (building_info.hospital_info) and the repair and training requests, kept from the login data
/// and the server's replies. Dispatches ON_UPDATE_REPAIR (repair center changed).
/// </summary>
public class MilitaryTroopService : TInstanceWithEventDispatcher<MilitaryTroopService>
{
    public const string ON_UPDATE_REPAIR = "ON_UPDATE_REPAIR";

    /// <summary>
    /// CmdReqRepair.type of troops (the defence building's repairs send 1).
    /// </summary>
    public const int REPAIR_TYPE_TROOP = 0;

    public MilitaryTroopService()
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

    /// <summary>
    /// Units at home, all types.
    /// </summary>
    public int GetALLUnitCount()
    {
        int nTotal = 0;
        if (userData != null && userData.army_info != null)
        {
            foreach (ArmyDesc pDesc in userData.army_info.army)
            {
                nTotal += pDesc.soldier_num;
            }
        }
        return nTotal;
    }

    /// <summary>
    /// Damaged units waiting in the repair center.
    /// </summary>
    public int GetALLRepairableUnitCount()
    {
        int nTotal = 0;
        foreach (KeyValuePair<int, int> pair in BattleUnitRepairSession.GetRepairableUnits(false))
        {
            nTotal += pair.Value;
        }
        return nTotal;
    }

    /// <summary>
    /// The running repair of the repair center, or null.
    /// </summary>
    public ProgressInfo GetRepairingProgressInfo()
    {
        return ProgressService.instance.getRunningProgressByType(ProgressType.RepairProgrss);
    }

    /// <summary>
    /// Repairs the units selected in BattleUnitRepairSession, over time or at once for cash.
    /// </summary>
    public uint RepairUnit(bool bInstant)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqRepair;
        info.req_repair = new CmdReqRepair();
        info.req_repair.army.AddRange(BattleUnitRepairSession.GetInstance.GetSelectedArmy());
        info.req_repair.instant = bInstant ? 1 : 0;
        info.req_repair.type = REPAIR_TYPE_TROOP;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Asks the server for the repair center's units.
    /// </summary>
    public uint UpdateRepairInfo()
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqHipital;
        info.req_hipital = new CmdReqHipital();
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Trains nNum units of a type, over time or at once for cash.
    /// </summary>
    public uint TrainUnit(int nUnitID, int nNum, bool bInstant)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqTraining;
        info.req_training = new CmdReqTraining();
        info.req_training.army_desc = new ArmyDesc();
        info.req_training.army_desc.soldier_type = nUnitID;
        info.req_training.army_desc.soldier_num = nNum;
        info.req_training.instant = bInstant ? 1 : 0;
        return SocketWrapper.Instance.SendData(info);
    }

    private void setHospital(HospitalInfo pHospital)
    {
        if (pHospital == null || userData == null || userData.building_info == null)
        {
            return;
        }
        userData.building_info.hospital_info = pHospital;
        if (BattleUnitRepairSession.HasInstance && !BattleUnitRepairSession.GetInstance.bIsDefence)
        {
            BattleUnitRepairSession.GetInstance.GenerateRepairUnitList();
        }
        DispatchEvent(ON_UPDATE_REPAIR);
    }

    private void setArmy(List<ArmyDesc> pArmy)
    {
        if (pArmy == null || pArmy.Count == 0 || userData == null || userData.army_info == null)
        {
            return;
        }
        userData.army_info.army.Clear();
        userData.army_info.army.AddRange(pArmy);
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || userData == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspRepair:
                if (info.rsp_repair != null && info.rsp_repair.type == REPAIR_TYPE_TROOP)
                {
                    applyCost(info.rsp_repair.source_change_info, info.rsp_repair.cash);
                    setArmy(info.rsp_repair.army);
                    setHospital(info.rsp_repair.hospital_info);
                }
                break;
            case CmdID.RspHipital:
                if (info.rsp_hipital != null)
                {
                    setHospital(info.rsp_hipital.hospital_info);
                }
                break;
            case CmdID.RspTraining:
                if (info.rsp_training != null)
                {
                    applyCost(info.rsp_training.source_change_info, info.rsp_training.cash);
                    if (info.rsp_training.training_info != null && userData.army_info != null)
                    {
                        userData.army_info.training_info = info.rsp_training.training_info;
                    }
                    setArmy(info.rsp_training.army);
                }
                break;
            case CmdID.RspProgressSpeed:
                if (info.rsp_progress_speed != null)
                {
                    setArmy(info.rsp_progress_speed.army);
                    setHospital(info.rsp_progress_speed.hospital_info);
                }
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
