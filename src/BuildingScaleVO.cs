/// <summary>
/// Capacity of one building level (conf/conf_buildingscale_c.xml): nScale is what it holds (market
/// trade amount, repair or defence capacity), nRate the market tax in 1/100 %.
/// </summary>
public class BuildingScaleVO
{
    public int nID;
    public long nScale;
    public long nRate;
}
