/// <summary>
/// One of the forge parts (conf/conf_forgepart_c.xml): name and icon path.
/// </summary>
public class ForgePartVO
{
    public int nID;
    public string strName;
    public string strIcon;
}
