using data;

/// <summary>
/// Tells whether a monster fight will cost the player troops: the monster's attack is compared
/// with the total defence of the troops chosen in BattleTroopSession (unit defence x number); an
/// attack above it breaks through and hurts them.
/// </summary>
public class FightMonsterHurtCal
{
    public static bool willHurt(int monsterID)
    {
        MonsterVO pMonsterVO = MonsterProxy.instance.getMonsterVOByID(monsterID);
        if (pMonsterVO == null)
        {
            return false;
        }
        return willHurtByAtk(pMonsterVO.atk);
    }

    public static bool willHurtByAtk(ulong atk)
    {
        return atk > getChosenDefence();
    }

    /// <summary>
    /// Total defence of the chosen troops, e.g. 20 units of defence 30 and 10 of defence 50 give 1100.
    /// </summary>
    public static ulong getChosenDefence()
    {
        ulong ulDefence = 0;
        foreach (TroopVO pTroop in BattleTroopSession.instance.list)
        {
            BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pTroop.type);
            if (pUnitVO != null && pTroop.num > 0 && pUnitVO.defence > 0)
            {
                ulDefence += (ulong)pUnitVO.defence * (ulong)pTroop.num;
            }
        }
        return ulDefence;
    }
}
