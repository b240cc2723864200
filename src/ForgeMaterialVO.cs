/// <summary>
/// One of the forge materials (conf/conf_forgematerial_c.xml): name and icon path.
/// </summary>
public class ForgeMaterialVO
{
    public int nID;
    public string strName;
    public string strIcon;
}
