/// <summary>
/// The ranking list the ranking detail screen shows; set before RankingDetalView opens.
/// </summary>
public class RankingDetalSession : TInstance<RankingDetalSession>
{
    public RankingListVO pRankingListVO { get; set; }
}
