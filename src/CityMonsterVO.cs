public class CityMonsterVO
{
    /// <summary>
    /// All fields start at 0 until assigned.
    /// </summary>
    public CityMonsterVO()
    { }

    /// <summary>
    /// 城市野怪ID
    /// </summary>
    public int id=0;

    /// <summary>
    /// 基础野怪ID
    /// </summary>
    public int monsterID=0;

    public int pos=0;

    public int group=0;
}
