/// <summary>
/// One of the equipment pieces (conf/conf_equipment_c.xml): name and icon path.
/// </summary>
public class EquipmentVO
{
    public int nID;
    public string strName;
    public string strIcon;
}
