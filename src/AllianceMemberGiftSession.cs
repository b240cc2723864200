using data;

/// <summary>
/// The member an item gift is being chosen for; AllianceMemberSelectView sets it before it opens
/// AllianceMemberGiftView, which reads it on refresh.
/// </summary>
public class AllianceMemberGiftSession : TInstance<AllianceMemberGiftSession>
{
    private DBUnionUser m_pDBUnionUser;

    public DBUnionUser pDBUnionUser
    {
        get { return m_pDBUnionUser; }
    }

    public void CreateSession(DBUnionUser pTarget)
    {
        m_pDBUnionUser = pTarget;
    }
}
