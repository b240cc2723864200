using System.Diagnostics;
using data;

/// <summary>
/// Session of the logged-in player: logs in over SocketWrapper and holds the login data
/// (loginInfo, null before login) and the server clock. Lower-case dispatcher: ON_LOGIN_SUCCESS,
/// ON_CASH_UPDATE, ON_ALLIANCE_UNION_DATA_CHAGNE (and "ON_HEART" from HeartBeatManager).
/// </summary>
public class LoginService : EventDispatcher
{
    public const string ON_LOGIN_SUCCESS = "ON_LOGIN_SUCCESS";

    public const string ON_CASH_UPDATE = "ON_CASH_UPDATE";

    public const string ON_ALLIANCE_UNION_DATA_CHAGNE = "ON_ALLIANCE_UNION_DATA_CHAGNE";

    private static LoginService s_pInstance;

    private string m_strAccount = string.Empty;

    private int m_nServerTime;

    /// <summary>
    /// Measures the time since serverTime was last set, so the server clock runs between heartbeats.
    /// </summary>
    private readonly Stopwatch m_pServerClock = new Stopwatch();

    public CmdRspLogin loginInfo { get; set; }

    public static bool hasInstance
    {
        get { return s_pInstance != null; }
    }

    public static LoginService Instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new LoginService();
            }
            return s_pInstance;
        }
    }

    public LoginService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    /// <summary>
    /// Connects the game socket and asks the server to log in strAccount (empty: a guest, no bound
    /// account). The reply fills loginInfo, opens the chat socket and dispatches ON_LOGIN_SUCCESS.
    /// </summary>
    public void Login(string strAccount)
    {
        m_strAccount = strAccount == null ? string.Empty : strAccount;
        if (!SocketWrapper.Instance.Connect())
        {
            return;
        }
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqNewLogin;
        info.req_login = new CmdReqLogin();
        info.req_login.login_name = m_strAccount;
        SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Logs in again with the account of the last Login (reconnect).
    /// </summary>
    public void Relogin()
    {
        Login(m_strAccount);
    }

    /// <summary>
    /// Server time in seconds: the last value set (login, heartbeat) plus the time since.
    /// </summary>
    public int serverTime
    {
        get { return m_nServerTime + (int)(m_pServerClock.ElapsedMilliseconds / 1000); }
        set
        {
            m_nServerTime = value;
            m_pServerClock.Reset();
            m_pServerClock.Start();
        }
    }

    public int userID
    {
        get { return loginInfo.home_user_data.base_info.uin; }
    }

    public Position userPosition
    {
        get { return loginInfo.home_user_data.base_info.city_position; }
    }

    /// <summary>
    /// An account bound to a login name; a guest login has none.
    /// </summary>
    public bool isRegisterdAccount
    {
        get { return loginInfo != null && !string.IsNullOrEmpty(loginInfo.login_name); }
    }

    /// <summary>
    /// Amount owned of resource nID: 1-5 the five resources, 6 cash.
    /// </summary>
    public ulong getSourceNum(int nID)
    {
        DBBaseInfo pBaseInfo = loginInfo.home_user_data.base_info;
        switch (nID)
        {
            case 1: return pBaseInfo.source1;
            case 2: return pBaseInfo.source2;
            case 3: return pBaseInfo.source3;
            case 4: return pBaseInfo.source4;
            case 5: return pBaseInfo.source5;
            case 6: return (ulong)pBaseInfo.cash;
        }
        return 0;
    }

    /// <summary>
    /// The player's army entry of soldier type nType, or null.
    /// </summary>
    public ArmyDesc getArmyDescByType(int nType)
    {
        DBArmyDesc pArmyInfo = loginInfo.home_user_data.army_info;
        if (pArmyInfo == null)
        {
            return null;
        }
        return pArmyInfo.army.Find(delegate (ArmyDesc p) { return p.soldier_type == nType; });
    }

    public void updateCash(int nCash)
    {
        loginInfo.home_user_data.base_info.cash = nCash;
        dispatchEvent(ON_CASH_UPDATE);
    }

    private void OnSeverMsg(CsInfo info)
    {
        switch (info.cmd)
        {
            case CmdID.RspNewLogin:
                if (info.result != 0 || info.rsp_login == null)
                {
                    DebugUtil.LogError("LoginService - login failed, result " + info.result);
                    return;
                }
                loginInfo = info.rsp_login;
                serverTime = (int)info.svrtime;
                SocketWrapperChat.Instance.Connect();
                dispatchEvent(ON_LOGIN_SUCCESS);
                break;
            case CmdID.RspNoticeUnionInfoChange:
                if (loginInfo != null && info.result == 0)
                {
                    loginInfo.union_data = info.ext_info.rsp_notice_union_info_change.union_data;
                    dispatchEvent(ON_ALLIANCE_UNION_DATA_CHAGNE);
                }
                break;
        }
    }
}
