// Stand-in for the TalkingData Game Analytics SDK's mission tracking. Nothing is sent.
// Records: Begun (mission id of every OnBegin), Completed (of every OnCompleted).
using System.Collections.Generic;

public class TDGAMission
{
    public static readonly List<string> Begun = new List<string>();
    public static readonly List<string> Completed = new List<string>();

    public static void OnBegin(string missionId)
    {
        Begun.Add(missionId);
    }

    public static void OnCompleted(string missionId)
    {
        Completed.Add(missionId);
    }
}
