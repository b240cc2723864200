/// <summary>
/// Army action types of a march request (CmdReqArmyAction), kept as int constants because the
/// troop session stores the type as an int. The values follow the march labels of MartchNameUtil
/// (1 spy, 3 seize, 4/6/8 support, 7 march, 9/10 flying) and HeroTroopView's 12 for the hero's
/// attack on a wandering monster.
/// </summary>
public class ArmyActionEnum
{
    public const int UNKNOW = 0;
    public const int SPY = 1;
    public const int ATK = 2;
    public const int OCC = 3;
    public const int REINFORCE = 4;
    public const int OCC_FIX = 5;
    public const int REINFORCE_MIRACLE = 6;
    public const int MASS = 7;
    public const int MASS_ATK = 8;
    public const int MISSILE = 9;
    public const int NUCLEAR = 10;
    public const int HOME_MONSTER_ATK = 12;
}
