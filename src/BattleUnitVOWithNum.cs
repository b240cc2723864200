/// <summary>
/// Pairs a battle unit config with a count; the parameterless constructor leaves unitVO null.
/// </summary>
public class BattleUnitVOWithNum
{
    public BattleUnitVO unitVO;
    public int num;

    public BattleUnitVOWithNum(BattleUnitVO vo)
    {
        unitVO = vo;
    }

    public BattleUnitVOWithNum()
    {
    }
}
