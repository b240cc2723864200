using System.Collections.Generic;

/// <summary>
/// The gift that comes with a purchase (conf/conf_purchasegift_c.xml): its lines in file order.
/// </summary>
public class PurchaseGiftVO
{
    public int nID;
    public List<GiftVO> pGiftVOList;
}
