/// <summary>
/// What AddHeroEnergyOrExpView tops up.
/// </summary>
public enum HeroEnergyOrExpType
{
    ENERGY = 0,
    EXP = 1
}
