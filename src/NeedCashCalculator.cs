using System;
using System.Collections.Generic;

/// <summary>
/// Cash (premium currency) to do a job at once: the resources the player lacks, bought at
/// RESOURCE_PER_CASH units per cash, plus the time, at one cash per started SECONDS_PER_CASH.
/// E.g. needing 1,000 of resource 1 with 250 owned and 90 s: ceil(750 / 100) + ceil(90 / 60) = 8 + 2 = 10.
/// </summary>
public class NeedCashCalculator
{
    public const int RESOURCE_PER_CASH = 100;
    public const int SECONDS_PER_CASH = 60;

    private List<int> m_pNeedSource;
    private int m_nCostTime;

    /// <summary>
    /// needSource: amounts of resources 1..n in order; costTime: seconds.
    /// </summary>
    public NeedCashCalculator(List<int> needSource, int costTime)
    {
        m_pNeedSource = needSource != null ? needSource : new List<int>();
        m_nCostTime = costTime;
    }

    /// <summary>
    /// Cash for the resources the player lacks.
    /// </summary>
    public int sourceCost
    {
        get
        {
            int nCash = 0;
            for (int i = 1; i <= m_pNeedSource.Count; i++)
            {
                long lNeed = m_pNeedSource[i - 1];
                long lHave = (long)Math.Min(LoginService.Instance.getSourceNum(i), (ulong)long.MaxValue);
                long lMissing = lNeed - lHave;
                if (lMissing > 0)
                {
                    nCash += (int)((lMissing + RESOURCE_PER_CASH - 1) / RESOURCE_PER_CASH);
                }
            }
            return nCash;
        }
    }

    /// <summary>
    /// Cash for the time.
    /// </summary>
    public int timeCost
    {
        get
        {
            return getTimeCost(m_nCostTime);
        }
    }

    public int noSourceCost
    {
        get { return sourceCost + timeCost; }
    }

    public static int getTimeCost(int nSeconds)
    {
        if (nSeconds <= 0)
        {
            return 0;
        }
        return (nSeconds + SECONDS_PER_CASH - 1) / SECONDS_PER_CASH;
    }
}
