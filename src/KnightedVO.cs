/// <summary>
/// One knighthood title (conf/conf_knighted_c.xml); nResID picks its icon.
/// </summary>
public class KnightedVO
{
    public int nID;
    public int nResID;
    public string strName;
}
