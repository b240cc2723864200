// Stand-in for the AppsFlyer SDK (install attribution). Nothing is sent.
// Records: Calls ("setAppsFlyerKey <key>", "setAppID <id>", "init <devKey>", "trackAppLaunch",
// in call order).
using System.Collections.Generic;

public class AppsFlyer
{
    public static readonly List<string> Calls = new List<string>();

    /// <summary>iOS: the developer key.</summary>
    public static void setAppsFlyerKey(string key)
    {
        Calls.Add("setAppsFlyerKey " + key);
    }

    /// <summary>iOS: the App Store app id.</summary>
    public static void setAppID(string appleAppId)
    {
        Calls.Add("setAppID " + appleAppId);
    }

    /// <summary>Android: starts tracking with the developer key.</summary>
    public static void init(string devKey)
    {
        Calls.Add("init " + devKey);
    }

    /// <summary>Reports an app launch (session).</summary>
    public static void trackAppLaunch()
    {
        Calls.Add("trackAppLaunch");
    }
}
