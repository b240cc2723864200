/// <summary>
/// Storehouse record by id: its level and five resource amounts.
/// </summary>
public class StorshouseDataVO
{
    public int id;
    public int level;
    public int food;
    public int wood;
    public int ore;
    public int stone;
    public int silver;
}
