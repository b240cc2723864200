using UnityEngine;

/// <summary>
/// Logging switch and wrappers over Debug.Log*. Log and LogWarning print only while EnableLog is
/// set (InitApplication sets it in debug builds); LogError always prints.
/// </summary>
public class DebugUtil
{
    private static bool g_bEnableLog;

    public static bool EnableLog
    {
        get { return g_bEnableLog; }
        set { g_bEnableLog = value; }
    }

    public static void Log(object pMessage)
    {
        if (g_bEnableLog)
        {
            Debug.Log(pMessage);
        }
    }

    public static void LogWarning(object pMessage)
    {
        if (g_bEnableLog)
        {
            Debug.LogWarning(pMessage);
        }
    }

    public static void LogError(object pMessage)
    {
        Debug.LogError(pMessage);
    }
}
