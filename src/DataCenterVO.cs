/// <summary>
/// One data-center level (conf/conf_datacenter_c.xml): extra army per troop and march speed bonus
/// in 1/100 %.
/// </summary>
public class DataCenterVO
{
    public int buildID;
    public int addArmyNum;
    public int marchSpeedAdd;
}
