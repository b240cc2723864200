/// <summary>
/// One of the forge core parts (conf/conf_forgecore_c.xml): name and icon path.
/// </summary>
public class ForgeCoreVO
{
    public int nID;
    public string strName;
    public string strIcon;
}
