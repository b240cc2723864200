// Stand-in for the TalkingData Game Analytics SDK's session and custom-event calls. Nothing is
// sent. Records: Calls ("OnStart <appId> <channelId>", "OnEnd", "OnKill", "OnEvent <id>", in call
// order) and Events (every OnEvent id with its parameters).
using System.Collections.Generic;

public class TalkingDataGA
{
    public static readonly List<string> Calls = new List<string>();
    public static readonly List<KeyValuePair<string, Dictionary<string, object>>> Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

    public static void OnStart(string appId, string channelId)
    {
        Calls.Add("OnStart " + appId + " " + channelId);
    }

    public static void OnEnd()
    {
        Calls.Add("OnEnd");
    }

    public static void OnKill()
    {
        Calls.Add("OnKill");
    }

    public static void OnEvent(string actionId, Dictionary<string, object> parameters)
    {
        Calls.Add("OnEvent " + actionId);
        Events.Add(new KeyValuePair<string, Dictionary<string, object>>(actionId, new Dictionary<string, object>(parameters)));
    }
}
