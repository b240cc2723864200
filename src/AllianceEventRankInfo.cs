using data;

/// <summary>
/// One alliance member's points in an event, a row of the alliance event ranking.
/// </summary>
public class AllianceEventRankInfo
{
    public DBUnionUser pDBUnionUser;

    public ulong ulPoint;

    public AllianceEventRankInfo(DBUnionUser pUser, ulong ulPoints)
    {
        pDBUnionUser = pUser;
        ulPoint = ulPoints;
    }
}
