/// <summary>
/// Unit building for one building: the defence building (defence units and tactics missiles) or a
/// military factory (troops), and the unit type picked for the build dialog.
/// </summary>
public class BattleUnitBuildSession : TInstance<BattleUnitBuildSession>
{
    public BuildingVO pBuildingVO { get; private set; }

    /// <summary>
    /// Builds defence units or missiles (else trains troops).
    /// </summary>
    public bool bIsDefence { get; private set; }

    public BattleUnitVO pActiveBattleUnit { get; set; }

    public void CreateSession(BuildingVO pVO, bool isDefence)
    {
        pBuildingVO = pVO;
        bIsDefence = isDefence;
        pActiveBattleUnit = null;
    }
}
