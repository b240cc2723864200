using System.Collections.Generic;

/// <summary>
/// Durations for display: getTimeStr gives "hh:mm:ss", getTimeLangStr a localised "1d 2h 3m 4s"
/// form from the language file (keys DateUtil@day, DateUtil@hour, DateUtil@minute,
/// DateUtil@second, each with #0#).
/// </summary>
public class DateUtil
{
    /// <summary>
    /// Seconds as "hh:mm:ss"; hours go past 24 (90000 gives "25:00:00"); a negative time gives
    /// "00:00:00".
    /// </summary>
    public static string getTimeStr(int nSeconds)
    {
        if (nSeconds < 0)
        {
            nSeconds = 0;
        }
        int nHours = nSeconds / 3600;
        int nMinutes = nSeconds % 3600 / 60;
        int nSecs = nSeconds % 60;
        return nHours.ToString("00") + ":" + nMinutes.ToString("00") + ":" + nSecs.ToString("00");
    }

    /// <summary>
    /// Seconds as localised units, largest first, zero units left out (3725 gives "1h 2m 5s" in
    /// English); 0 or less gives the zero-second text.
    /// </summary>
    public static string getTimeLangStr(int nSeconds)
    {
        if (nSeconds < 0)
        {
            nSeconds = 0;
        }
        int nDays = nSeconds / 86400;
        int nHours = nSeconds % 86400 / 3600;
        int nMinutes = nSeconds % 3600 / 60;
        int nSecs = nSeconds % 60;

        List<string> pParts = new List<string>();
        if (nDays > 0)
        {
            pParts.Add(LM.getText("DateUtil@day", nDays));
        }
        if (nHours > 0)
        {
            pParts.Add(LM.getText("DateUtil@hour", nHours));
        }
        if (nMinutes > 0)
        {
            pParts.Add(LM.getText("DateUtil@minute", nMinutes));
        }
        if (nSecs > 0 || pParts.Count == 0)
        {
            pParts.Add(LM.getText("DateUtil@second", nSecs));
        }
        return string.Join(" ", pParts.ToArray());
    }
}
