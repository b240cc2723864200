using data;

/// <summary>
/// One daily, alliance or premium quest. DBSpecialMission.status: 0 not begun, 1 begun (running
/// on its timer for use_time seconds from begin_time, less speed-ups), 2 done and waiting for its award.
/// </summary>
public class QuestVO
{
    public const int STATUS_NEW = 0;
    public const int STATUS_DOING = 1;
    public const int STATUS_FINISHED = 2;

    public DBSpecialMission data;

    public MissionKind kind;

    public QuestVO(DBSpecialMission pData, MissionKind eKind)
    {
        data = pData;
        kind = eKind;
    }

    /// <summary>
    /// Seconds the running quest still needs; 0 when not running or done. A begun quest runs on its
    /// kind's timer (param = the quest's instance id), which speed-ups shorten; once the timer is
    /// gone (sped to its end) the quest is done.
    /// </summary>
    public int leftTime
    {
        get
        {
            if (data.status != STATUS_DOING)
                return 0;
            ProgressType eType = kind == MissionKind.UNION_MISSION ? ProgressType.UnionMissionProgress
                : kind == MissionKind.VIP_MISSION ? ProgressType.VipMissionProgress : ProgressType.DayMissionProgress;
            string strInstID = data.inst_id.ToString();
            ProgressInfo pTimer = ProgressService.instance.getProgressList().Find(p => p.type == eType && p.param == strInstID);
            int nLeft = pTimer == null ? 0 : ProgressUpdateManager.getLeftTime(pTimer);
            return nLeft > 0 ? nLeft : 0;
        }
    }

    public bool isDoing
    {
        get { return data.status == STATUS_DOING && leftTime > 0; }
    }

    public bool hasFinished
    {
        get { return data.status == STATUS_FINISHED || (data.status == STATUS_DOING && leftTime <= 0); }
    }
}
