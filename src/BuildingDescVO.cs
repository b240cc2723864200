/// <summary>
/// Texts of one building level (conf/conf_buildingdesc_c.xml): the long function description and the
/// short tip shown in the building's screens.
/// </summary>
public class BuildingDescVO
{
    public int id;
    public string funcdesc;
    public string functips;
}
