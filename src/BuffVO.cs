/// <summary>
/// One buff's display data; LocalNotificationVO shows its name.
/// </summary>
public class BuffVO
{
    public string strName;
}
