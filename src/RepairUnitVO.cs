/// <summary>
/// One unit type waiting for repair: how many can be repaired and how many are selected.
/// </summary>
public class RepairUnitVO
{
    public BattleUnitVO pBattleUnitVO;
    public int nRepairableCount;
    public int nSelectRepairCount;

    public RepairUnitVO(BattleUnitVO pUnitVO, int nCount)
    {
        pBattleUnitVO = pUnitVO;
        nRepairableCount = nCount;
    }

    public int nUnitID
    {
        get { return pBattleUnitVO.id; }
    }

    public string name
    {
        get { return pBattleUnitVO.name; }
    }

    public string icon
    {
        get { return pBattleUnitVO.icon; }
    }
}
