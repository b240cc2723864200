/// <summary>
/// One ranking list (conf/conf_rankinglist_c.xml).
/// </summary>
public class RankingListVO
{
    public int nID;
    public string strName;
}
