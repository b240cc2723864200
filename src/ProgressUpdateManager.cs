using data;

/// <summary>
/// Time figures of a running progress: it began at begin (server seconds), lasts totaltime, and
/// speedtime seconds have been taken off by speed-ups.
/// </summary>
public class ProgressUpdateManager
{
    /// <summary>
    /// Seconds left (negative once over), e.g. begin 1000, total 600, sped 100, now 1200 gives 300.
    /// </summary>
    public static int getLeftTime(ProgressInfo pInfo)
    {
        if (pInfo == null)
        {
            return 0;
        }
        long lEnd = (long)pInfo.begin + pInfo.totaltime - pInfo.speedtime;
        return (int)(lEnd - LoginService.Instance.serverTime);
    }

    /// <summary>
    /// Share done, 0..1; exactly 1 once no time is left.
    /// </summary>
    public static float getProgress(ProgressInfo pInfo)
    {
        if (pInfo == null)
        {
            return 0f;
        }
        int nLeft = getLeftTime(pInfo);
        if (nLeft <= 0 || pInfo.totaltime == 0)
        {
            return 1f;
        }
        float fDone = 1f - (float)nLeft / pInfo.totaltime;
        if (fDone < 0f)
        {
            return 0f;
        }
        return fDone >= 1f ? 0.999f : fDone;
    }
}
