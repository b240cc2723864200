/// <summary>
/// Events of BattleTroopSession: the chosen troops changed (rows), or only their numbers.
/// </summary>
public class BattleTroopSessionEventEnum
{
    public const string ON_NUM_CHANGE = "ON_NUM_CHANGE";
    public const string ON_TROOP_CHANGE = "ON_TROOP_CHANGE";
}
