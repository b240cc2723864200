/// <summary>
/// A resource point of the world map (conf/conf_battlesource_c.xml); reports name it by its id.
/// </summary>
public class BattleSourceVO
{
    public int id;
    public string name;
}
