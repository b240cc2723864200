/// <summary>
/// One of the forge jewels (conf/conf_forgejewel_c.xml): name and icon path.
/// </summary>
public class ForgeJewelVO
{
    public int nID;
    public string strName;
    public string strIcon;
}
