using data;

/// <summary>
/// One running or coming event: the server's base info (type, start, length, status) and, once
/// fetched, its details (pEventInfo; null until then).
/// </summary>
public class EventAdvancedVO
{
    public EventBaseInfo pEventBaseInfo;

    public EventInfo pEventInfo;

    public EventAdvancedVO(EventBaseInfo pBaseInfo)
    {
        pEventBaseInfo = pBaseInfo;
    }

    /// <summary>
    /// Seconds to the start (status 1, not begun) or to the end; below 0 the base info is stale.
    /// </summary>
    public int nLeftTime
    {
        get
        {
            int nNow = LoginService.Instance.serverTime;
            if (pEventBaseInfo.status == 1)
                return (int)pEventBaseInfo.begin_time - nNow;
            return (int)(pEventBaseInfo.begin_time + pEventBaseInfo.total_time) - nNow;
        }
    }
}
