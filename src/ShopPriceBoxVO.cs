using System.Collections.Generic;

/// <summary>
/// One purchase-points reward box (conf/conf_shoppricebox_c.xml). A box with begin and end times
/// (server seconds) runs only between them; a box with both 0 always runs. pLevelSubsectionList
/// holds the ascending point thresholds of its levels.
/// </summary>
public class ShopPriceBoxVO
{
    public int nID;
    public int uBeginTime;
    public int uEndTime;
    public List<int> pLevelSubsectionList;

    /// <summary>
    /// Seconds until the box ends, at least 0.
    /// </summary>
    public int nLeftTime
    {
        get
        {
            int nLeft = uEndTime - LoginService.Instance.serverTime;
            return nLeft > 0 ? nLeft : 0;
        }
    }
}
