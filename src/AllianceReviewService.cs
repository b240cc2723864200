/*
 * Handles alliance message traffic on the socket. It builds get and send requests and turns the
 * server replies into events for the views. A successful fetch of the player's own alliance
 * messages sets both the alliance total and the player's read count to the number fetched, which
 * brings the unread count to zero. Fetched messages are sorted newest first and each one is sent
 * to the translation service before listeners are notified.
 */
using Assets.Scripts.translate.service;
using data;
using System;

/// <summary>
/// 联盟留言服务
/// </summary>
public class AllianceReviewService : TInstanceWithEventDispatcher<AllianceReviewService>
{
	/// <summary>
	/// 联盟留言数量发生改变
	/// </summary>
	public const string ON_REVIEW_NUM_CHANGE = "ON_REVIEW_NUM_CHANGE";
	/// <summary>
	/// 获取联盟留言成功
	/// </summary>
	public const string ON_GET_ALLIANCE_REVIEW_SUCCESS = "ON_GET_ALLIANCE_REVIEW_SUCCESS";
	/// <summary>
	/// 获取联盟留留言失败
	/// </summary>
	public const string ON_GET_ALLIANCE_REVIEW_FAIL = "ON_GET_ALLIANCE_REVIEW_FAIL";
	/// <summary>
	/// 成功发送联盟留言
	/// </summary>
	public const string ON_SEND_ALLIANCE_MESSAGE_SUCCESS = "ON_SEND_ALLIANCE_MESSAGE_SUCCESS";
	/// <summary>
	/// 发送联盟留言失败
	/// </summary>
	public const string ON_SEND_ALLIANCE_MESSAGE_FAIL = "ON_SEND_ALLIANCE_MESSAGE_FAIL";

	public AllianceReviewService()
	{
		// Initialize is expected to call OnInitialize, which attaches the socket handler.
		Initialize();
	}

	protected override void OnInitialize()
	{
		base.OnInitialize();
		SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
		// Paired with OnDispose, which detaches the handler again.
		m_bIsInit = true;
	}
	protected override void OnDispose()
	{
		SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
		base.OnDispose();
	}
	/// <summary>
	/// 服务器返回结果
	/// </summary>
	/// <param name="pCsInfo"></param>
	private void OnSeverMsg(CsInfo pCsInfo)
	{
		if (pCsInfo.cmd == CmdID.RspGetUnionComment)
		{
			if (pCsInfo.result == 0)
			{
				CmdRspGetUnionComment _info = pCsInfo.ext_info.rsp_get_union_comment;
				DBUnionData _dbUnionData = LoginService.Instance.loginInfo.union_data;
				DBUnionUserData _dbUnionUserData = LoginService.Instance.loginInfo.home_user_data.union_user_info;
				// The counters change only when the fetched alliance is the player's own and both
				// data objects exist. Viewing another alliance leaves them untouched.
				if ((_dbUnionData != null) && (_dbUnionUserData != null) && (_info.union_id == _dbUnionUserData.union_id))
				{
					// Writing the same count into both fields makes GetUneadReviewNum return 0
					// afterwards.
					_dbUnionData.speak_num = _info.union_speak_info.Count;
					_dbUnionUserData.speak_num = _info.union_speak_info.Count;
				}
				// The list is sorted in place before it is dispatched, so listeners get it newest
				// first.
				_info.union_speak_info.Sort(OnSort);
				_info.union_speak_info.ForEach(pUnionSpeakInfo => {
					AllianceReviewTranslateParam _param = new AllianceReviewTranslateParam();
					_param.pUnionSpeakInfo = pUnionSpeakInfo;
					_param.nTargetAllianceID = _info.union_id;
					// Starts a translation for every fetched message; the callback only logs the
					// result.
					TInstanceWithEventDispatcher<TranslateService>.GetInstance.Translate(_param, 
						(TranslateVO pParam) => { DebugUtil.Log(pParam.strTranslation); });
				});
				// The sorted list is the event data, and AllianceReviewView binds it straight to
				// its list.
				DispatchEvent(ON_GET_ALLIANCE_REVIEW_SUCCESS, _info.union_speak_info);
				DispatchEvent(ON_REVIEW_NUM_CHANGE);
			}
			else
			{
				DispatchEvent(ON_GET_ALLIANCE_REVIEW_FAIL);
			}
		}
		else if (pCsInfo.cmd == CmdID.RspSendUnionComment)
		{
			if (pCsInfo.result == 0)
			{
				// Sends only the single new message, so the view appends it without fetching
				// again.
				DispatchEvent(ON_SEND_ALLIANCE_MESSAGE_SUCCESS, pCsInfo.ext_info.rsp_send_union_comment.union_speak_info);
				DispatchEvent(ON_REVIEW_NUM_CHANGE);
			}
			else
			{
				DispatchEvent(ON_SEND_ALLIANCE_MESSAGE_FAIL);
			}
		}
	}

	/// <summary>
	/// 发送获取联盟评论
	/// </summary>
	/// <param name="nAllianceID">联盟ID</param>
	public uint ReqGetAllianceReview(int nAllianceID)
	{
		CsInfo _info = new CsInfo();
		_info.ext_info = new CsExtInfo();
		_info.cmd = CmdID.ReqGetUnionComment;
		CmdReqGetUnionComment _cmd = new CmdReqGetUnionComment();
		_cmd.union_id = nAllianceID;
		_info.ext_info.req_get_union_comment = _cmd;
		return SocketWrapper.Instance.SendData(_info);
	}

	/// <summary>
	/// 发送联盟留言
	/// </summary>
	/// <param name="nAllianceID">联盟ID</param>
	/// <param name="strMessage">留言</param>
	/// <returns></returns>
	public uint ReqSendAllianceReview(int nAllianceID, string strMessage)
	{
		CsInfo _info = new CsInfo();
		_info.ext_info = new CsExtInfo();
		_info.cmd = CmdID.ReqSendUnionComment;
		CmdReqSendUnionComment _cmd = new CmdReqSendUnionComment();
		_cmd.to_union_id = nAllianceID;
		// The sender alliance comes from the player's own member data, and the recipient is the
		// given id.
		_cmd.from_union_id = TInstanceWithEventDispatcher<AllianceMemberService>.GetInstance.GetMyAllianceUserData().union_id;
		_cmd.content = strMessage;
		_info.ext_info.req_send_union_comment = _cmd;
		return SocketWrapper.Instance.SendData(_info);
	}

	/// <summary>
	/// 获取留言总数
	/// </summary>
	/// <returns></returns>
	public int GetALLReviewNum()
	{
		return LoginService.Instance.loginInfo.union_data.speak_num;
	}
	/// <summary>
	/// 获取已阅读留言数量
	/// </summary>
	/// <returns></returns>
	public int GetReadReviewNum()
	{
		return LoginService.Instance.loginInfo.home_user_data.union_user_info.speak_num;
	}
	/// <summary>
	/// 获取未阅读留言数量
	/// </summary>
	/// <returns></returns>
	public int GetUneadReviewNum()
	{
		// For example, a total of 12 and 9 read gives 3 unread.
		return GetALLReviewNum() - GetReadReviewNum();
	}

	/// <summary>
	/// 根据时间排序
	/// </summary>
	private int OnSort(UnionSpeakInfo pUnionSpeakInfoX, UnionSpeakInfo pUnionSpeakInfoY)
	{
		// Negating the comparison orders by descending speak_time, so newer messages come first.
		return -pUnionSpeakInfoX.speak_time.CompareTo(pUnionSpeakInfoY.speak_time);
	}
}
