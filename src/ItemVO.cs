/// <summary>
/// One item of conf/conf_item_c.xml. nItemFunc says what the item does (the shop's quick-buy lists
/// gather items by it); nParam is its amount (resources, points) and nDuration its time in seconds
/// (speed-ups, buffs).
/// </summary>
public class ItemVO
{
    public int nID;
    public int nType;
    public int nItemFunc;
    public double nParam;
    public double nDuration;
    public string strName;
    public string strIcon;
}
