/// <summary>
/// One hero the player can choose (conf/conf_hero_c.xml, Conf_Hero rows). skillType is the unit
/// type the hero's troops are drawn from first.
/// </summary>
public class HeroVO
{
    public int id;
    public string name;
    public string nickName;
    public string militaryRank;
    public string age;
    public string hight;
    public string weight;
    public string skillNameAndValue;
    public string desc;
    public int skillType;
}
