using System.Collections.Generic;

/// <summary>
/// One event reward pack (conf/conf_eventgift_c.xml): its price shown to the player and its items as
/// "itemId_count" strings.
/// </summary>
public class EventGiftVO
{
    public int nID;
    public int nPrice;
    public List<string> pItemInfoList;
}
