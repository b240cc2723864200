using System.Collections.Generic;
using data;

/// <summary>
/// The player's running timers (build, research, training, repair, defence, super weapon ...),
/// kept in the login data (home_user_data.progress_info) and updated from the replies that start,
/// speed up, finish or stop one; sends the speed-up and stop requests. Lower-case dispatcher:
/// ON_PROGRESS_UPDATE (data: the ProgressInfo that changed).
/// </summary>
public class ProgressService : EventDispatcher
{
    public const string ON_PROGRESS_UPDATE = "ON_PROGRESS_UPDATE";

    private static ProgressService _instance;

    public static ProgressService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ProgressService();
            }
            return _instance;
        }
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }

    public ProgressService()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(onSeverMsg);
    }

    /// <summary>
    /// Every timer the server reported (finished ones too, until the server drops them).
    /// </summary>
    public List<ProgressInfo> getProgressList()
    {
        if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
        {
            return new List<ProgressInfo>();
        }
        CUserData userData = LoginService.Instance.loginInfo.home_user_data;
        if (userData.progress_info == null)
        {
            userData.progress_info = new DBProgress();
        }
        return userData.progress_info.progress_info;
    }

    public ProgressInfo getProgressInfoByInstID(int inst)
    {
        return getProgressList().Find(p => p.progress_inst == inst);
    }

    /// <summary>
    /// The first timer of one of the given types that still has time left, or null.
    /// </summary>
    public ProgressInfo getRunningProgressByType(params ProgressType[] types)
    {
        return getProgressList().Find(p => System.Array.IndexOf(types, p.type) >= 0 && ProgressUpdateManager.getLeftTime(p) > 0);
    }

    /// <summary>
    /// Speeds a timer up with itemNum of item itemID, or with cash when itemID is 0.
    /// </summary>
    public uint reqSpeedUp(int progressInst, int itemID, int itemNum)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqProgressSpeed;
        info.req_progress_speed = new CmdReqProgressSpeed();
        info.req_progress_speed.progress_inst_id = progressInst;
        info.req_progress_speed.item_id = itemID;
        info.req_progress_speed.item_num = itemNum;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Cancels a timer (the server gives back part of its cost).
    /// </summary>
    public uint reqStopProgress(int progressInst)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqProgressStop;
        info.ext_info1 = new CsExtInfo1();
        info.ext_info1.req_progress_stop = new CmdReqProgressStop();
        info.ext_info1.req_progress_stop.progress_inst_id = progressInst;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Puts a timer from the server into the list (replacing the one with its instance id).
    /// </summary>
    public void updateProgress(ProgressInfo progress)
    {
        if (progress == null || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        List<ProgressInfo> list = getProgressList();
        int index = list.FindIndex(p => p.progress_inst == progress.progress_inst);
        if (index >= 0)
        {
            list[index] = progress;
        }
        else
        {
            list.Add(progress);
        }
        dispatchEvent(ON_PROGRESS_UPDATE, progress);
    }

    public void removeProgress(ProgressInfo progress)
    {
        if (progress == null || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        getProgressList().RemoveAll(p => p.progress_inst == progress.progress_inst);
        dispatchEvent(ON_PROGRESS_UPDATE, progress);
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspBuild:
                if (info.rsp_build != null) updateProgress(info.rsp_build.progress_info);
                break;
            case CmdID.RspBuildUpdate:
                if (info.rsp_build_update != null) updateProgress(info.rsp_build_update.progress_info);
                break;
            case CmdID.RspRepair:
                if (info.rsp_repair != null) updateProgress(info.rsp_repair.progress_info);
                break;
            case CmdID.RspTraining:
                if (info.rsp_training != null) updateProgress(info.rsp_training.progress_info);
                break;
            case CmdID.RspDefenceBuild:
                if (info.rsp_defence_build != null) updateProgress(info.rsp_defence_build.progress_info);
                break;
            case CmdID.RspBuildSuperWeapon:
                if (info.ext_info != null && info.ext_info.rsp_build_super_weapon != null) updateProgress(info.ext_info.rsp_build_super_weapon.progress_info);
                break;
            case CmdID.RspProgressSpeed:
                if (info.rsp_progress_speed != null && info.rsp_progress_speed.progress_info != null)
                {
                    if (info.rsp_progress_speed.finished != 0)
                    {
                        removeProgress(info.rsp_progress_speed.progress_info);
                    }
                    else
                    {
                        updateProgress(info.rsp_progress_speed.progress_info);
                    }
                }
                break;
            case CmdID.RspProgressStop:
                if (info.ext_info1 != null && info.ext_info1.rsp_progress_stop != null)
                {
                    CmdRspProgressStop stop = info.ext_info1.rsp_progress_stop;
                    if (stop.source_change_info != null)
                    {
                        new HandleSourceChangeInfoCommand().excute(stop.source_change_info);
                    }
                    removeProgress(stop.del_progress);
                }
                break;
            case CmdID.RspBuildingStop:
                if (info.ext_info1 != null && info.ext_info1.rsp_building_stop != null)
                {
                    removeProgress(info.ext_info1.rsp_building_stop.del_progress);
                }
                break;
        }
    }
}
