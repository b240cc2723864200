using data;

/// <summary>
/// One daily, alliance or premium quest. DBSpecialMission.status: 0 not begun, 1 begun (running
/// for use_time seconds from begin_time), 2 done and waiting for its award.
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
    /// Seconds the running quest still needs; 0 when not running or done.
    /// </summary>
    public int leftTime
    {
        get
        {
            if (data.status != STATUS_DOING)
                return 0;
            int nLeft = (int)data.begin_time + data.use_time - LoginService.Instance.serverTime;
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
