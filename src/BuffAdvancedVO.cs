/// <summary>
/// A buff at one level; pBuffVO names it (LocalNotificationVO fills its text with the buff name).
/// </summary>
public class BuffAdvancedVO
{
    public BuffVO pBuffVO;
}
