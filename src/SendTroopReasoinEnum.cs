/// <summary>
/// Why the troop screen was opened; BattleTroopView.confirmGo sends a different request for each.
/// </summary>
public enum SendTroopReasoinEnum
{
    ATK,
    REINFORCE,
    REINFORCE_MIRACLE,
    MASS_SUPPORT,
    UNLOCK_AND_MASS,
    CREATE_MASS,
    MF,
    CITY_MF,
    CITY_MF_BOSS
}
