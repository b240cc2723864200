/*
 * Sends mail requests over SocketWrapper and turns the server's replies into MailSession updates
 * and MailService events. Each request method puts a command id and a matching sub-request into a
 * CsInfo and returns what SendData returns. Replies come back through OnSeverMsg, which switches
 * on the command id. OnInitialize and OnDispose add and remove the same two handlers: the server
 * message handler and the login handler.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// Mail requests: the mailbox list (paged, fetched after login), a mail's detail (MailDesc),
/// read mark, save, delete and send. Replies update MailSession and dispatch
/// ON_GET_MAIL_DESC_INFO_SUCCESS (MailDesc) / ON_GET_MAIL_DESC_INFO_FAIL,
/// ON_DELETE_MAIL_SUCCESS (CmdRspDelMail), ON_SAVE_MAIL_SUCCESS (MailVO),
/// ON_SEND_MAIL_SUCCESS.
/// </summary>
public class MailService : TInstanceWithEventDispatcher<MailService>
{
    public const string ON_GET_MAIL_DESC_INFO_SUCCESS = "ON_GET_MAIL_DESC_INFO_SUCCESS";
    public const string ON_GET_MAIL_DESC_INFO_FAIL = "ON_GET_MAIL_DESC_INFO_FAIL";
    public const string ON_DELETE_MAIL_SUCCESS = "ON_DELETE_MAIL_SUCCESS";
    public const string ON_SAVE_MAIL_SUCCESS = "ON_SAVE_MAIL_SUCCESS";
    public const string ON_SEND_MAIL_SUCCESS = "ON_SEND_MAIL_SUCCESS";

    /// <summary>
    /// Mails fetched per page; type 0 asks for every mailbox type.
    /// </summary>
    public const int PAGE_SIZE = 20;
    public const int ALL_TYPE = 0;

    public MailService()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        // The handler is added before the first page is requested below, so the reply to that
        // request is not missed.
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
        LoginService.Instance.addEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        m_bIsInit = true;
        // A service created after login has already missed ON_LOGIN_SUCCESS, so it fetches the
        // first page here; otherwise OnLogin does it when the event comes.
        if (LoginService.Instance.loginInfo != null)
        {
            // With PAGE_SIZE 20 this asks for mails 1 to 20 across all mailbox types.
            GetMailList(ALL_TYPE, 1, PAGE_SIZE);
        }
    }

    protected override void OnDispose()
    {
        // Removing both handlers stops a disposed instance from touching MailSession or sending a
        // new list request on login.
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
        LoginService.Instance.removeEventListener(LoginService.ON_LOGIN_SUCCESS, OnLogin);
        base.OnDispose();
    }

    private void OnLogin(TEvent e)
    {
        GetMailList(ALL_TYPE, 1, PAGE_SIZE);
    }

    /// <summary>
    /// Mails nBeginIndex..nEndIndex (1-based) of mailbox nType.
    /// </summary>
    public uint GetMailList(int nType, int nBeginIndex, int nEndIndex)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetMailSimpleInfo;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_get_mail_simple_info = new CmdReqGetMailSimpleInfo();
        pCsInfo.ext_info.req_get_mail_simple_info.type = nType;
        pCsInfo.ext_info.req_get_mail_simple_info.begin_index = nBeginIndex;
        // Both ends are 1-based positions, so the second page of 20 would be begin 21 and end 40.
        pCsInfo.ext_info.req_get_mail_simple_info.end_index = nEndIndex;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// The detail of a report mail, always from the server: the answer comes in a later frame,
    /// after ReportLoadingView has added its listener (it subscribes after sending).
    /// </summary>
    public void GetMailDescInfo(MailVO pMailVO)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqGetMailDesc;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_get_mail_desc = new CmdReqGetMailDesc();
        pCsInfo.ext_info.req_get_mail_desc.type = pMailVO.nType;
        pCsInfo.ext_info.req_get_mail_desc.inst_id = pMailVO.nInstID;
        // Nothing is returned; the detail reaches callers only through the success or fail event
        // raised in OnSeverMsg.
        SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Marks the mail read here at once and on the server.
    /// </summary>
    public uint ReadMail(MailVO pMailVO)
    {
        // The local flag is set before the request is sent, so the list redraws without waiting
        // for a reply. ReadMailLocal dispatches ON_SESSION_CHANGE only when the mail was unread.
        MailSession.GetInstance.ReadMailLocal(pMailVO);

        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqMarkMail;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_mark_mail = new CmdReqMarkMail();
        pCsInfo.ext_info.req_mark_mail.type = pMailVO.nType;
        pCsInfo.ext_info.req_mark_mail.inst_id = pMailVO.nInstID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Unlike ReadMail, this sets no local flag; bIsSaved changes only when RspSaveMail arrives.
    /// </summary>
    public uint SaveMail(MailVO pMailVO)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqSaveMail;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_save_mail = new CmdReqSaveMail();
        pCsInfo.ext_info.req_save_mail.type = pMailVO.nType;
        pCsInfo.ext_info.req_save_mail.inst_id = pMailVO.nInstID;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    public uint DeleteMail(MailVO pMailVO)
    {
        return DeleteMails(pMailVO.nType, new List<int> { pMailVO.nInstID });
    }

    public uint DeleteMails(int nType, List<int> pInstIDList)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqDelMail;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_del_mail = new CmdReqDelMail();
        pCsInfo.ext_info.req_del_mail.type = nType;
        // The inst ids travel in the index field, and RspDelMail's index is read back as inst ids
        // for MailSession.RemoveMails.
        pCsInfo.ext_info.req_del_mail.index.AddRange(pInstIDList);
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// A player mail to nUserID.
    /// </summary>
    public uint SendMail(int nUserID, string strTitle, string strContent)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqSendMail;
        pCsInfo.ext_info = new CsExtInfo();
        pCsInfo.ext_info.req_send_mail = new CmdReqSendMail();
        pCsInfo.ext_info.req_send_mail.to_uin = nUserID;
        pCsInfo.ext_info.req_send_mail.title = strTitle;
        pCsInfo.ext_info.req_send_mail.content = strContent;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        switch (pCsInfo.cmd)
        {
            case CmdID.RspGetMailSimpleInfo:
                if (pCsInfo.result == 0)
                {
                    CmdRspGetMailSimpleInfo pRsp = pCsInfo.ext_info.rsp_get_mail_simple_info;
                    // SetMailList drops what is loaded from begin_index onward and appends this
                    // page. A begin_index of 1 or below also clears the selection.
                    MailSession.GetInstance.SetMailList(pRsp.mail_list, pRsp.begin_index, pRsp.total_num);
                }
                break;
            case CmdID.RspGetMailDesc:
                // A success result that carries no mail_desc is reported as a failure.
                if (pCsInfo.result == 0 && pCsInfo.ext_info.rsp_get_mail_desc.mail_desc != null)
                {
                    DispatchEvent(ON_GET_MAIL_DESC_INFO_SUCCESS, pCsInfo.ext_info.rsp_get_mail_desc.mail_desc);
                }
                else
                {
                    DispatchEvent(ON_GET_MAIL_DESC_INFO_FAIL);
                }
                break;
            case CmdID.RspSaveMail:
                if (pCsInfo.result == 0)
                {
                    CmdRspSaveMail pRsp = pCsInfo.ext_info.rsp_save_mail;
                    // The lookup searches only the loaded list. If the mail is no longer loaded,
                    // for example after a reload, it is saved on the server but gets no local flag
                    // and no event.
                    MailVO pMailVO = MailSession.GetInstance.GetMailVOByInstID(pRsp.type, pRsp.inst_id);
                    if (pMailVO != null)
                    {
                        MailSession.GetInstance.SaveMailLocal(pMailVO);
                        DispatchEvent(ON_SAVE_MAIL_SUCCESS, pMailVO);
                    }
                }
                break;
            case CmdID.RspDelMail:
                if (pCsInfo.result == 0)
                {
                    CmdRspDelMail pRsp = pCsInfo.ext_info.rsp_del_mail;
                    // Removal renumbers the remaining mails from 1 and lowers the server total by
                    // the number removed. Listeners receive the whole response.
                    MailSession.GetInstance.RemoveMails(pRsp.type, pRsp.index);
                    DispatchEvent(ON_DELETE_MAIL_SUCCESS, pRsp);
                }
                break;
            case CmdID.RspSendMail:
                if (pCsInfo.result == 0)
                    DispatchEvent(ON_SEND_MAIL_SUCCESS);
                break;
            // Because this asks for page 1, the reply clears all loaded pages and the selection
            // before the new mails are put in.
            case CmdID.RspNoticeMailChange:
                // New mail arrived: load the first page again.
                GetMailList(ALL_TYPE, 1, PAGE_SIZE);
                break;
        }
    }
}
