
/// <summary>
/// Holds a troop entry; id and type both start at 1.
/// </summary>
public class TroopVO
{
    public int id = 1;
    public int type = 1;
    public int num;
    public bool hasHero;
}
