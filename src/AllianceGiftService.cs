/*
 * Tracks alliance gifts for the logged-in player and exchanges gift messages with the server. A
 * dictionary keyed by gift instance id holds either a DBUnionGift, from the alliance list or a
 * new-gift notice, or a DBUnionUserGift, from history or an opened gift. Two counters track total
 * and unopened gifts. OnSeverMsg updates the dictionary and counters from server responses and
 * dispatches the ON_* events. OnInitialize must run before anything else, because it creates the
 * collections and hooks the socket.
 */
using System.Collections.Generic;
using System;
using data;

public class AllianceGiftService : TInstanceWithEventDispatcher<AllianceGiftService>
{
	public const string ON_RECEIVE_ALLIANCE_GIFT = "ON_RECEIVE_ALLIANCE_GIFT";
	public const string ON_GET_USER_GIFT_SUCCESS = "ON_GET_USER_GIFT_SUCCESS";
	public const string ON_GET_USER_GIFT_FAIL = "ON_GET_USER_GIFT_FAIL";
	public const string ON_OPEN_GIFT_SUCCESS = "ON_OPEN_GIFT_SUCCESS";
	public const string ON_OPEN_GIFT_FAIL = "ON_OPEN_GIFT_FAIL";
	public const string ON_CLEAN_GIFT_SUCCESS = "ON_CLEAN_GIFT_SUCCESS";
	public const string ON_CLEAN_GIFT_FAIL = "ON_CLEAN_GIFT_FAIL";
	/// <summary>
	/// Counts gifts kept after the clear time; it is decremented on clears and clamped to 0 when
	/// read.
	/// </summary>
	private int m_nGiftNum;
	/// <summary>
	/// Counts gifts this user has neither opened nor let pass a day of age.
	/// </summary>
	private int m_nUnOPenGiftNum;
	/// <summary>
	/// Holds ids sent through OpenGift whose success response has not arrived; a new login empties
	/// it.
	/// </summary>
	private List<int> m_pRequestInstIDList;
	/// <summary>
	/// Each value is either a DBUnionGift or a DBUnionUserGift, so readers must check the type.
	/// </summary>
	private Dictionary<int, object> m_pGiftDictionary;

	/// <summary>
	/// Each call returns a new list, so callers can change it without touching the dictionary.
	/// </summary>
	public List<object> pALLGiftList {
		get {
			return new List<object>(m_pGiftDictionary.Values);	
		}
	}
	
	
	public int nGiftNum {
		get	{
			// The clamp writes 0 back into the field, so a negative counter is reset on its first
			// read.
			if (m_nGiftNum < 0) {
				m_nGiftNum = 0;
			}
			return m_nGiftNum;
		}
	}
	
	public int nUnOpenGiftNum {
		get	{
			if (m_nUnOPenGiftNum < 0) {
				m_nUnOPenGiftNum = 0;
			}
			return m_nUnOPenGiftNum;
		}
	}
	
	/// <summary>
	/// Returns the alliance gift_score, or 0 when LoginService has no instance or there is no
	/// alliance data.
	/// </summary>
	public ulong ulALLPoint {
		get	{
			if(LoginService.hasInstance && LoginService.Instance.loginInfo.union_data != null)
				return LoginService.Instance.loginInfo.union_data.gift_score;
			return 0;
		}
	}
	
	public int nGiftLevel {
		get {
			return AllianceGiftLevelConfProxy.GetInstance.GetGiftLevelByPoint(ulALLPoint);
		}
	}
	
	/// <summary>
	/// Gives the points within the current level: the total score minus the previous level's
	/// ulTotla, or minus 0 when that level has no entry. For example, 1500 points at level 3, with
	/// level 2's ulTotla at 1200, gives 300.
	/// </summary>
	public ulong ulNowPoint {
		get {
			return ulALLPoint - (AllianceGiftLevelConfProxy.GetInstance.pLevelDictionary.ContainsKey(nGiftLevel-1) ? AllianceGiftLevelConfProxy.GetInstance.GetAllianceGiftLevelVOByLevel(nGiftLevel-1).ulTotla : 0);
		}
	}
	
	protected override void OnInitialize ()
	{
		SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
		m_pRequestInstIDList = new List<int>();
		m_pGiftDictionary = new Dictionary<int, object>();
		AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_CREATE_ALLIANCE,InitializeNum);
		// The counts are rebuilt now and again on each ON_CREATE_ALLIANCE.
		InitializeNum(null);
		m_bIsInit = true;
	}
	
	private void InitializeNum(object pObject)
	{
		// With no alliance data nothing is reset, so earlier dictionary contents and counts stay
		// in place.
		if(LoginService.Instance.loginInfo.union_data!=null) {
			m_pGiftDictionary.Clear();
			m_nGiftNum = 0;
			m_nUnOPenGiftNum = 0;
			int nCleanTime = LoginService.Instance.loginInfo.home_user_data.union_user_info.gift_clear_time;
			LoginService.Instance.loginInfo.union_data.union_gift_list.ForEach( delegate(DBUnionGift pDBUnionGift) {
				// Gifts created before gift_clear_time are skipped entirely, for both the counts
				// and the dictionary.
				if(pDBUnionGift.create_time>=nCleanTime) {
				m_nGiftNum ++;
				// A gift counts as unopened when its id is not in the user's union_gift list and
				// it is less than a day old.
				if(LoginService.Instance.loginInfo.home_user_data.union_user_info.union_gift.IndexOf(pDBUnionGift.inst_id)==-1 && !IsGiftInvalidate(pDBUnionGift))
				{
					m_nUnOPenGiftNum++;
				}
				m_pGiftDictionary[pDBUnionGift.inst_id] = pDBUnionGift;
			}
					
			});
		}
	}
	
	protected override void OnDispose ()
	{	
		SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;
		AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_CREATE_ALLIANCE,InitializeNum);
		if (m_pRequestInstIDList != null) {
			m_pRequestInstIDList.Clear();
			m_pRequestInstIDList = null;
		}
		if (m_pGiftDictionary != null) {
			m_pGiftDictionary.Clear();
			m_pGiftDictionary = null;
		}
		base.OnDispose ();
	}
	
	private void OnSeverMsg (CsInfo pCsInfo)
	{
		// Every message, including a new login, is ignored while the player has no alliance data
		// or no user alliance info.
		if (LoginService.Instance.loginInfo.union_data == null || LoginService.Instance.loginInfo.home_user_data.union_user_info == null) {			
			return;
		}
		if (pCsInfo.cmd == CmdID.RspNewLogin) {
			CleanCash();
		} else if (pCsInfo.cmd == CmdID.RspGetUnionGiftHistory) {
			if(pCsInfo.result == 0) {
				pCsInfo.ext_info1.rsp_union_gift_history.gift_history.ForEach( delegate(DBUnionUserGift pDBUnionUserGift) {
					// History entries with clear_flag 1 are removed; the rest replace or add their
					// entry as a DBUnionUserGift, and neither counter changes.
					if(pDBUnionUserGift.clear_flag == 1) {
						m_pGiftDictionary.Remove(pDBUnionUserGift.inst);
					}
					else if(m_pGiftDictionary.ContainsKey(pDBUnionUserGift.inst)) {
						m_pGiftDictionary[pDBUnionUserGift.inst] = pDBUnionUserGift;
					}
					else {
						m_pGiftDictionary.Add(pDBUnionUserGift.inst, pDBUnionUserGift);
					}
				});
				DispatchEvent(ON_GET_USER_GIFT_SUCCESS, new List<object>(m_pGiftDictionary.Values));
			}
			else {
				DispatchEvent(ON_GET_USER_GIFT_FAIL);
			}
		} else if (pCsInfo.cmd == CmdID.RspNoticeAddUnionGift) {
			if (pCsInfo.result == 0) {
				// A notice raises both counters and appends the gift to the cached alliance list,
				// so a later InitializeNum counts it too.
				m_nGiftNum ++;
				DBUnionGift pDBUnionGift = pCsInfo.ext_info.rsp_notice_add_union_gift.union_gift;
				LoginService.Instance.loginInfo.union_data.union_gift_list.Add(pDBUnionGift);
				m_nUnOPenGiftNum ++;
				
				string str = LM.getText ("com@AddUnionGift");
				AllianceGiftVO pAllianceGiftVO = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID(pDBUnionGift.type);
				UnityEngine.Sprite sprite = TResources.loadSprite(pAllianceGiftVO.strIcon, "png");
				str += pAllianceGiftVO.strName;
				GameHint.show(str,sprite,0,true);
				if(m_pGiftDictionary.ContainsKey(pDBUnionGift.inst_id)) {
					m_pGiftDictionary[pDBUnionGift.inst_id] = pDBUnionGift;
				}
				else {
					m_pGiftDictionary.Add(pDBUnionGift.inst_id, pDBUnionGift);
				}
				DispatchEvent(ON_RECEIVE_ALLIANCE_GIFT,pCsInfo.ext_info.rsp_notice_add_union_gift.union_gift);
			}
		} else if (pCsInfo.cmd == CmdID.RspGetUnionGift) {
			if (pCsInfo.result == 0) {
				DBUnionUserGift pDBUnionUserGift = pCsInfo.ext_info.rsp_get_union_gift.gift_award;
				// Removes every pending copy of this id, so IsRequestGift then reports false for
				// it.
				m_pRequestInstIDList.RemoveAll ( delegate (int pID) {
					return pID == pDBUnionUserGift.inst;
				});
				// Adding the id to union_gift keeps a later InitializeNum from counting this gift
				// as unopened again.
				m_nUnOPenGiftNum --;
				LoginService.Instance.loginInfo.home_user_data.union_user_info.union_gift.Add(pDBUnionUserGift.inst);				
				if(m_pGiftDictionary.ContainsKey(pDBUnionUserGift.inst)) {
					m_pGiftDictionary[pDBUnionUserGift.inst] = pDBUnionUserGift;
				}
				else {
					m_pGiftDictionary.Add(pDBUnionUserGift.inst, pDBUnionUserGift);
				}
				new HandleAwardListCommand().excute(pDBUnionUserGift.award_list);
				new HandleSourceChangeInfoCommand().excute(pCsInfo.ext_info.rsp_get_union_gift.source_change_info);
				string str = LM.getText ("com@GetUnionGiftSuccess");
				UnityEngine.Sprite sprite;
				// Types 1 to 9 use their own gift icon; any other type uses icon 10.
				if(1<=pDBUnionUserGift.type && pDBUnionUserGift.type <= 9)
				{
					sprite = TResources.loadSprite("icon/alliance/gift/" + pDBUnionUserGift.type, "png");
				}
				else
				{
					sprite = TResources.loadSprite("icon/alliance/gift/" + 10, "png");
				}

				// Award descriptions are appended after the prefix, separated by commas; for
				// example, three awards give "a,b,c".
				for(int i=0;i<pDBUnionUserGift.award_list.Count;i++) {
					AwardVO pAwardVO = new AwardVO(pDBUnionUserGift.award_list[i]);
					str += pAwardVO.awardDesc;
					if(i<pDBUnionUserGift.award_list.Count-1) {
						str += ",";
					}
				}
				GameHint.show(str,sprite,0,true);
				DispatchEvent(ON_OPEN_GIFT_SUCCESS,pDBUnionUserGift);
			}
			else {
				Alert.Show(null,LM.getText ("com@GetUnionGiftFail"));
				DispatchEvent(ON_OPEN_GIFT_FAIL);
			}
		} else if (pCsInfo.cmd == CmdID.RspClearUnionGiftHistory) {
			if(pCsInfo.result == 0) {
				// Ids not in the dictionary are ignored, so a repeated id changes the counters
				// only once.
				foreach(int id in pCsInfo.ext_info.rsp_clear_union_gift_history.inst_id_list) {
					if(m_pGiftDictionary.ContainsKey(id)) {
						// A DBUnionGift lowers the unopened count only if it has not expired; both
						// types lower the total.
						if(m_pGiftDictionary[id] is DBUnionGift) {
							if(!IsGiftInvalidate((DBUnionGift)m_pGiftDictionary[id])) m_nUnOPenGiftNum --;
							m_nGiftNum --;
						}
						else if(m_pGiftDictionary[id] is DBUnionUserGift ) {
							m_nGiftNum --;
						}
						
						m_pGiftDictionary.Remove(id);
					}
				}
				DispatchEvent(ON_CLEAN_GIFT_SUCCESS);
			}
			else {
				DispatchEvent(ON_CLEAN_GIFT_FAIL);
			}
		}
	}
	
	private void CleanCash ()
	{
		if (m_pRequestInstIDList != null) {
			m_pRequestInstIDList.Clear();
		}
	}
	
	public bool IsRequestGift (int nID)
	{		
		return m_pRequestInstIDList.IndexOf(nID) != -1;
	}
	
	public bool IsGiftInvalidate(DBUnionGift pDBUnionGift) {
		// Age is server time minus create_time, in seconds; 86400 seconds or more makes Days at
		// least 1 and the gift expired.
		TimeSpan span = new TimeSpan (0,0,(int)(LoginService.Instance.serverTime - pDBUnionGift.create_time));
		if(span.Days>=1)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Requests the user's gift history; the reply is handled under RspGetUnionGiftHistory, and the
	/// send id is returned.
	/// </summary>
	public uint ReqGiftInfo ()
	{
		CsInfo pInfo = new CsInfo ();
		pInfo.ext_info1 = new CsExtInfo1 ();
		pInfo.cmd = CmdID.ReqGetUnionGiftHistory;
		CmdReqGetUnionGiftHistory pCmd = new CmdReqGetUnionGiftHistory ();
		pInfo.ext_info1.req_union_gift_history = pCmd;
		return SocketWrapper.Instance.SendData (pInfo);
	}
	
	public uint OpenGift (int nInstID)
	{
		// The id is recorded before sending, so IsRequestGift reports true until a success
		// response or a new login clears it.
		m_pRequestInstIDList.Add (nInstID);
		
		CsInfo pInfo = new CsInfo ();
		pInfo.ext_info = new CsExtInfo ();
		pInfo.cmd = CmdID.ReqGetUnionGift;
		CmdReqGetUnionGift pCmd = new CmdReqGetUnionGift ();
		pCmd.gift_inst_id = nInstID;
		pInfo.ext_info.req_get_union_gift = pCmd;
		return SocketWrapper.Instance.SendData (pInfo);
	}
	
	/// <summary>
	/// Collects expired DBUnionGift entries and DBUnionUserGift entries without clear_flag 1, then
	/// sends one clear request for all of them. Returns 0 without sending when none qualify.
	/// </summary>
	public uint CleanGift()
	{
		List<int> pInstIDList = new List<int>();
		foreach(KeyValuePair<int, object> hash in m_pGiftDictionary) {
			if(hash.Value is DBUnionGift) {
				DBUnionGift pDBUnionGift = hash.Value as DBUnionGift;
				if(IsGiftInvalidate(pDBUnionGift)) {
					pInstIDList.Add(pDBUnionGift.inst_id);
				}
			}
			else if(hash.Value is DBUnionUserGift) {
				DBUnionUserGift pDBUnionUserGift = hash.Value as DBUnionUserGift;
				if(pDBUnionUserGift.clear_flag != 1) {
					pInstIDList.Add(pDBUnionUserGift.inst);
				}
			}
		}
		if (pInstIDList.Count > 0) {			
			CsInfo pInfo = new CsInfo ();
			pInfo.ext_info = new CsExtInfo ();
			pInfo.cmd = CmdID.ReqClearUnionGiftHistory;
			CmdReqClearUnionGiftHistory pCmd = new CmdReqClearUnionGiftHistory ();
			pCmd.inst_id_list.AddRange(pInstIDList);
			pInfo.ext_info.req_clear_union_gift_history = pCmd;
			return SocketWrapper.Instance.SendData (pInfo);		
		}
		return 0;
	}
	
	/// <summary>
	/// Sends a clear request for a single id without checking the dictionary; the counters change
	/// only when the response arrives.
	/// </summary>
	public uint CleanGift (int nInstID)
	{
		CsInfo pInfo = new CsInfo ();
		pInfo.ext_info = new CsExtInfo ();
		pInfo.cmd = CmdID.ReqClearUnionGiftHistory;
		CmdReqClearUnionGiftHistory pCmd = new CmdReqClearUnionGiftHistory ();
		pCmd.inst_id_list.Add(nInstID);
		
		pInfo.ext_info.req_clear_union_gift_history = pCmd;
		return SocketWrapper.Instance.SendData (pInfo);
	}
}
