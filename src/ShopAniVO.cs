/// <summary>
/// One shop animation (conf/conf_shopani_c.xml): sprite sheet path, grid and total frames, duration
/// in milliseconds.
/// </summary>
public class ShopAniVO
{
    public int nID;
    public string strPath;
    public int nNumW;
    public int nNumH;
    public int nTotalNum;
    public float nDuration;
}
