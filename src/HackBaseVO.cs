/// <summary>
/// One level of the hack base (prison) for its benefit list: the level and the time-reduction
/// text.
/// </summary>
public class HackBaseVO
{
    public int level;
    public string strReducetime = string.Empty;
}
