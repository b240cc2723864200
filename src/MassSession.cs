using data;

/// <summary>
/// The rally (mass attack) the player is joining or starting: its target, the chosen rally time
/// and, once it exists, where the rally gathers and the seconds until it marches.
/// </summary>
public class MassSession
{
    /// <summary>
    /// A running rally: the position its troops gather at.
    /// </summary>
    public class MassInfo
    {
        public Position move_pos;
        public uint begin_time;
    }

    /// <summary>
    /// Rally durations the player chooses from, by index (massTimeDex), in seconds.
    /// </summary>
    public static readonly int[] MASS_TIMES = new int[] { 300, 600, 1800, 3600 };

    private static MassSession _instance;

    public static MassSession instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MassSession();
            }
            return _instance;
        }
    }

    public MassInfo massInfo;

    /// <summary>
    /// The user or place the rally goes against.
    /// </summary>
    public int targetID;

    public int massTimeDex;

    /// <summary>
    /// Seconds until the rally marches (0 when none or when it has left).
    /// </summary>
    public int massLeftTime
    {
        get
        {
            if (massInfo == null)
            {
                return 0;
            }
            int nEnd = (int)massInfo.begin_time + MASS_TIMES[System.Math.Max(0, System.Math.Min(MASS_TIMES.Length - 1, massTimeDex))];
            int nLeft = nEnd - LoginService.Instance.serverTime;
            return nLeft > 0 ? nLeft : 0;
        }
    }
}
