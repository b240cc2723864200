/// <summary>
/// How ResourcePanel shows each resource: the cost only, or the cost against what the player has.
/// </summary>
public enum ResourcePanelShowType
{
    COST_AND_OWN,
    COST_ONLY
}
