/// <summary>
/// One hero level (conf/conf_hero_c.xml, Conf_HeroLevel rows): experience at the start of the level
/// (totalEXP), experience needed to pass it (needEXP) and the skill points the level gives.
/// </summary>
public class HeroDataVO
{
    public int level;
    public int needEXP;
    public int totalEXP;
    public int skillFightpoint;
    public int skillWorkpoint;
}
