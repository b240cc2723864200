/*
 * Keeps the player's hero in the login data and talks to the server about heroes. The constructor
 * subscribes to server messages through Initialize, and OnDispose unsubscribes. Requests return
 * the socket's request id, and onSeverMsg turns the replies into stored data and events that carry
 * that id. updateHeroInfo is the single point that stores the hero and raises HERO_INFO_UPDATE.
 */
using data;

/// <summary>
/// The player's hero: its data (home_user_data.hero_info), buying the starting hero and asking for
/// another player's hero. Dispatches HERO_INFO_UPDATE (the hero changed), CREAT_HERO_SUCCESS (the
/// starting hero was bought) and RSP_CMD_RSP_HERO_INFO_SUCCESS (data: CmdRspHeroInfo).
/// </summary>
public class HeroService : TInstanceWithEventDispatcher<HeroService>
{
    public const string HERO_INFO_UPDATE = "HERO_INFO_UPDATE";
    public const string CREAT_HERO_SUCCESS = "CREAT_HERO_SUCCESS";
    public const string RSP_CMD_RSP_HERO_INFO_SUCCESS = "RSP_CMD_RSP_HERO_INFO_SUCCESS";

    /// <summary>
    /// Hero status (DBHeroInfo.status): 0 free, 1 imprisoned, 2 killed, 3 released and returning.
    /// </summary>
    public const int STATUS_PRISON = 1;
    public const int STATUS_KILLED = 2;

    public HeroService()
    {
        // Replies are handled from the start; nothing else calls Initialize().
        Initialize();
    }

    protected override void OnInitialize()
    {
        // Each server message passes through onSeverMsg from now on.
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        // Removal works with a new delegate because delegates for the same method on the same
        // object compare equal.
        SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        base.OnDispose();
    }

    public DBHeroInfo heroInfo
    {
        get
        {
            // Returns null before login, or when LoginService was never created, so callers must
            // allow for no hero.
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return null;
            }
            return LoginService.Instance.loginInfo.home_user_data.hero_info;
        }
    }

    /// <summary>
    /// The player has bought a hero (hero ids start at 1).
    /// </summary>
    public bool hasHero
    {
        get { return heroInfo != null && heroInfo.hero_id > 0; }
    }

    public bool isKilledOrSlaved
    {
        // A hero counts only when it exists and its status is imprisoned (1) or killed (2); free
        // (0) and returning (3) give false.
        get { return hasHero && (heroInfo.status == STATUS_PRISON || heroInfo.status == STATUS_KILLED); }
    }

    /// <summary>
    /// Buys the starting hero pos (1..3) under the given name; CREAT_HERO_SUCCESS follows the reply.
    /// </summary>
    public uint reqBuyHero(int pos, string name)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqHeroBuy;
        info.ext_info = new CsExtInfo();
        info.ext_info.req_hero_buy = new CmdReqHeroBuy();
        info.ext_info.req_hero_buy.hero_id = pos;
        info.ext_info.req_hero_buy.hero_name = name;
        // The returned id comes back as the TEvent id of CREAT_HERO_SUCCESS.
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Asks for the hero of player uid; RSP_CMD_RSP_HERO_INFO_SUCCESS carries the reply.
    /// </summary>
    public uint reqHeroPropertyOrPlayerDetails(int uid)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqHeroInfo;
        info.ext_info = new CsExtInfo();
        info.ext_info.req_hero_info = new CmdReqHeroInfo();
        info.ext_info.req_hero_info.user = uid;
        // The returned id comes back as the TEvent id of RSP_CMD_RSP_HERO_INFO_SUCCESS, which
        // HeroPropertyView uses to filter replies.
        return SocketWrapper.Instance.SendData(info);
    }

    public void updateHeroInfo(DBHeroInfo info)
    {
        // The event is raised even when there is no login data to store into.
        if (LoginService.Instance.loginInfo != null)
        {
            LoginService.Instance.loginInfo.home_user_data.hero_info = info;
        }
        DispatchEvent(HERO_INFO_UPDATE, info);
    }

    private void onSeverMsg(CsInfo info)
    {
        // Failed replies, and replies that arrive before login data exists, are ignored.
        if (info.result != 0 || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspHeroBuy:
                if (info.ext_info != null && info.ext_info.rsp_hero_buy != null)
                {
                    CmdRspHeroBuy rsp = info.ext_info.rsp_hero_buy;
                    if (rsp.hero_change_info != null)
                    {
                        // hero_change_info is stored before updateHeroInfo, so HERO_INFO_UPDATE
                        // listeners already see it. CREAT_HERO_SUCCESS follows after it.
                        LoginService.Instance.loginInfo.home_user_data.hero_change_info = rsp.hero_change_info;
                    }
                    updateHeroInfo(rsp.hero_info);
                    DispatchEvent(new TEvent(CREAT_HERO_SUCCESS, rsp.hero_info, (uint)info.id));
                }
                break;
            case CmdID.RspHeroInfo:
                if (info.ext_info != null && info.ext_info.rsp_hero_info != null)
                {
                    // The reply is only passed on, not stored, because it describes another
                    // player's hero.
                    DispatchEvent(new TEvent(RSP_CMD_RSP_HERO_INFO_SUCCESS, info.ext_info.rsp_hero_info, (uint)info.id));
                }
                break;
            case CmdID.RspHeroStatusChange:
                // This reply is read from ext_info1, not ext_info. It is applied only when the
                // player already has hero data.
                if (info.ext_info1 != null && info.ext_info1.rsp_hero_status_change != null && heroInfo != null)
                {
                    CmdRspHeroStatusChange change = info.ext_info1.rsp_hero_status_change;
                    // The fields are copied into the existing hero object, and that same object is
                    // then passed to updateHeroInfo to raise HERO_INFO_UPDATE.
                    heroInfo.status = change.status;
                    heroInfo.status_last_time = change.status_last_time;
                    heroInfo.status_time = change.status_time;
                    heroInfo.prision_pos = change.prision_pos;
                    heroInfo.prison_user = change.prison_user;
                    updateHeroInfo(heroInfo);
                }
                break;
            case CmdID.RspCityStatusChange:
                if (info.ext_info != null && info.ext_info.rsp_city_status_change != null
                    && info.ext_info.rsp_city_status_change.uin == LoginService.Instance.userID)
                {
                    CmdRspCityStatusChange change = info.ext_info.rsp_city_status_change;
                    if (change.hero_change_info != null)
                    {
                        LoginService.Instance.loginInfo.home_user_data.hero_change_info = change.hero_change_info;
                    }
                    // An absent hero_info leaves the stored hero and raises no event.
                    if (change.hero_info != null)
                    {
                        updateHeroInfo(change.hero_info);
                    }
                }
                break;
        }
    }
}
