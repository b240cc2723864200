/// <summary>
/// What the rows of SimpleVListForAlliance offer: withdrawing the player's own application
/// (cancelApply) or answering an alliance's invitation (WaitForJoin).
/// </summary>
public enum AllianceHandleType
{
    cancelApply,
    WaitForJoin,
}
