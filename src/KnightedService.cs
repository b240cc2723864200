using System.Collections.Generic;
using data;

/// <summary>
/// Kings and titles of the player's kingdom (CmdRspKing: the kings by kingdom, the titles and
/// who holds them), fetched after login; dispatches ON_GET_KINGS when they arrive. Starts with its
/// first use.
/// </summary>
public class KnightedService : TInstanceWithEventDispatcher<KnightedService>
{
    public const string ON_GET_KINGS = "ON_GET_KINGS";

    private List<KingInfo> m_pKingList = new List<KingInfo>();
    private List<TitleInfo> m_pTitleList = new List<TitleInfo>();

    public KnightedService()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        m_bIsInit = true;
        if (LoginService.Instance.loginInfo != null)
        {
            ReqKingInfo();
        }
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        base.OnDispose();
    }

    private void OnLogin(TEvent e)
    {
        ReqKingInfo();
    }

    public uint ReqKingInfo()
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqKing;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_king = new CmdReqKing();
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    public bool getIsKing(int nUserID)
    {
        return m_pKingList.Exists(p => p.uin == nUserID);
    }

    /// <summary>
    /// The title the player holds, 0 for none.
    /// </summary>
    public int getUserTitle(int nUserID)
    {
        TitleInfo pTitle = m_pTitleList.Find(p => p.own == nUserID);
        return pTitle == null ? 0 : pTitle.title_id;
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        if (pCsInfo.cmd != CmdID.RspKing || pCsInfo.result != 0)
            return;
        CmdRspKing pRsp = pCsInfo.ext_info1.rsp_king;
        m_pKingList = new List<KingInfo>(pRsp.king_list);
        m_pTitleList = new List<TitleInfo>(pRsp.title_list);
        DispatchEvent(ON_GET_KINGS);
    }
}
