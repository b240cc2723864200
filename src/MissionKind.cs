/// <summary>
/// Quest kinds; the value is the mission type sent in the quest requests and the number of the
/// kind's icon (icon/other/questType&lt;n&gt;).
/// </summary>
public enum MissionKind
{
    BASE_MISSION = 0,
    DAY_MISSION = 1,
    UNION_MISSION = 2,
    VIP_MISSION = 3,
}
