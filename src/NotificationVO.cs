/// <summary>
/// One parsed push message entry: its id, type and localized text.
/// </summary>
public class NotificationVO
{
    public int nID;
    public int nType;
    public string strMessage;

    public NotificationVO()
    {
    }
}
