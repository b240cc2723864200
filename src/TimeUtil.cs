using System;

/// <summary>
/// Time stamps and "time ago" text.
/// </summary>
public class TimeUtil
{
    /// <summary>
    /// Millisecond stamp (Unix time in milliseconds, kept as uint). Only differences are meaningful:
    /// uint subtraction of two stamps gives the elapsed milliseconds even across the 49.7-day wrap,
    /// so ProductConfProxy's 300000 is 300 s.
    /// </summary>
    public static uint GetTimeStamp()
    {
        return (uint)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    /// <summary>
    /// Local date and time, "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public static string GetTimeString()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// How long ago a server time (seconds) was, against LoginService.serverTime, as "n months /
    /// weeks / days / hours / minutes / seconds ago" text. As in the chat rows, the largest unit
    /// whose count is above 1 is used, and anything under 2 seconds shows as 1 second.
    /// </summary>
    public static string GetTimeFromNowString(long lTime)
    {
        long lPassed = LoginService.Instance.serverTime - lTime;

        long lMonths = lPassed / (60 * 60 * 24 * 30);
        if (lMonths > 1)
        {
            return LM.getText("com@preMonth:", lMonths);
        }
        long lWeeks = lPassed / (60 * 60 * 24 * 7);
        if (lWeeks > 1)
        {
            return LM.getText("com@preWeek:", lWeeks);
        }
        long lDays = lPassed / (60 * 60 * 24);
        if (lDays > 1)
        {
            return LM.getText("com@preDay:", lDays);
        }
        long lHours = lPassed / (60 * 60);
        if (lHours > 1)
        {
            return LM.getText("com@preHour:", lHours);
        }
        long lMinutes = lPassed / 60;
        if (lMinutes > 1)
        {
            return LM.getText("com@preMinutes:", lMinutes);
        }
        if (lPassed <= 1)
        {
            lPassed = 1;
        }
        return LM.getText("com@preSeconds:", lPassed);
    }
}
