/*
 * Singleton that translates chat and alliance texts through the chat socket and caches the results
 * by source text. Translate either answers from the completed cache at once, joins an in-flight
 * request for the same text, or creates a new request, records it in the loading map and sends
 * ReqTranslator. OnSeverMsg matches each RspTranslator reply by src_text. On success it fills the
 * VO, moves it into the cache and runs every chained callback; on a non-zero result it runs the
 * error callbacks. Changing the target language or the on/off switch empties both maps and
 * dispatches ON_TRANSLATE_SETTING_CHANGE.
 */
using UnityEngine;
using ArabicSupport;
using System;
using System.Collections.Generic;
using chat;
using data;

/// <summary>
/// Custom parameter for alliance review texts; ReqTranslate sends its inst_id and target alliance
/// ID with the request.
/// </summary>
public class AllianceReviewTranslateParam
{
	public UnionSpeakInfo pUnionSpeakInfo;
	
	public int nTargetAllianceID;
}

public class TranslateService : TInstanceWithEventDispatcher<TranslateService> 
{
	public const string ON_TRANSLATE_SETTING_CHANGE = "ON_TRANSLATE_SETTING_CHANGE";
	
	/// <summary>
	/// Keyed by source text. ClearQueue runs on every target change, so cached VOs all carry the
	/// current target code.
	/// </summary>
	private Dictionary<string,TranslateVO> m_pCompleteDictionary;
	
	/// <summary>
	/// Keyed by source text, with one request per text until its reply or failure arrives.
	/// </summary>
	private Dictionary<string,Assets.Scripts.translate.service.TranslateRequest> m_pLoadDictionary;

	public TranslateService():base()
	{
	}

	/// <summary>
	/// The maps exist before m_bIsInit is set, and Translate refuses to work while that flag is
	/// false.
	/// </summary>
	protected override void OnInitialize()
	{
		base.OnInitialize();
		
		m_pCompleteDictionary = new Dictionary<string, TranslateVO>();
		
		m_pLoadDictionary = new Dictionary<string, Assets.Scripts.translate.service.TranslateRequest>();
		
		SocketWrapperChat.Instance.OnSeverMsg += OnSeverMsg;
		
		m_bIsInit = true;
		
	}
	
	private void OnSeverMsg(CSChatInfo pCSChatInfo)
	{
		switch(pCSChatInfo.cmd)
		{
		case ChatCmdID.RspTranslator:
			
			try
			{
				CmdRspTranslator pCmdRspTranslator = pCSChatInfo.rsp_translator;
					
				// A reply without source text cannot be matched to a request, so it is dropped.
				if(String.IsNullOrEmpty(pCmdRspTranslator.src_text))
				{
					DebugUtil.LogWarning("翻译失败 : 源文字为空!");
					
					return ;
				}
				
				// A result of 0 means success; any other value is treated as failure.
				if(pCSChatInfo.result == 0)
				{
					if(m_pLoadDictionary.ContainsKey(pCmdRspTranslator.src_text))
					{
						Assets.Scripts.translate.service.TranslateRequest pTranslateRequest = m_pLoadDictionary[pCmdRspTranslator.src_text];
						TranslateVO pTranslateVO = pTranslateRequest.pTranslateVO;
						// The reply's param is stored as the detected source code, and that makes
						// bIsDetect true when it is non-empty.
						pTranslateVO.strFromCode = pCmdRspTranslator.param;
						pTranslateVO.strTranslation = pCmdRspTranslator.trans_info.text;
						// The VO is cached before callbacks run, so a Translate call made inside a
						// callback for the same text is answered from the cache.
						m_pCompleteDictionary[pTranslateVO.strText] = pTranslateVO;
						
						CompleteDelegateHandle(pTranslateRequest);
	
						m_pLoadDictionary.Remove(pTranslateRequest.pTranslateVO.strText);
					}
					else
					{
						TranslateVO pTranslateVO = new TranslateVO(pCmdRspTranslator.src_text);
						pTranslateVO.strFromCode = pCmdRspTranslator.param;
						pTranslateVO.strTranslation = pCmdRspTranslator.trans_info.text;
						// Unsolicited response: cached anyway; Add throws if the text is already
						// cached, which the catch below only logs.
						// An answer in another language than the current target (the target changed
						// while it was on its way) is not cached.
						if(pCmdRspTranslator.trans_info.to_lan == pTranslateVO.strToCode)
						m_pCompleteDictionary.Add(pTranslateVO.strText,pTranslateVO);
					}
				}
				else if(m_pLoadDictionary.ContainsKey(pCmdRspTranslator.src_text))
				{
					// The request is removed before its error callbacks run, so the same text can
					// be requested again later.
					Assets.Scripts.translate.service.TranslateRequest pTranslateRequest = m_pLoadDictionary[pCmdRspTranslator.src_text];
					
					m_pLoadDictionary.Remove(pTranslateRequest.pTranslateVO.strText);
					
					ErrorDelegateHandle(pTranslateRequest);
					
					DebugUtil.LogWarning("翻译失败 : " + pCSChatInfo.result + "|" + pCmdRspTranslator.src_text);
				}
			}
			catch(Exception e)
			{
				// Exceptions from a malformed reply are logged here, so OnSeverMsg does not throw
				// back into the socket event.
				DebugUtil.LogWarning("获取翻译失败 : " +  e.Message);
				DebugUtil.LogWarning("StackTrace : " + e.StackTrace);
			}
			break;
		}
	}

	protected override void OnDispose()
	{
		if(m_pCompleteDictionary != null)
		{
			m_pCompleteDictionary.Clear();
			m_pCompleteDictionary = null;
		}
		
		if(m_pLoadDictionary != null)
		{
			m_pLoadDictionary.Clear();
			m_pLoadDictionary = null;
		}
		
		SocketWrapperChat.Instance.OnSeverMsg -= OnSeverMsg;
		
		base.OnDispose();
	}
	
	/// <summary>
	/// Both maps are emptied because cached VOs hold the old target code. In-flight requests are
	/// dropped, so their callbacks never fire, and their late replies take the unsolicited branch.
	/// </summary>
	public void ChangeTranslateTarget(string strCode)
	{
		PlayerPrefs.SetString("Translate_Target_Code",strCode);
		
		ClearQueue();
		
		DispatchEvent(ON_TRANSLATE_SETTING_CHANGE);
	}
	
	/// <summary>
	/// Values other than 0 and 1 leave the switch unchanged but still clear the maps and dispatch
	/// the event.
	/// </summary>
	public void ChangeTranslateStatus(int nStatus)
	{
		switch(nStatus)
		{
		case 1:
			LocalizationConfProxy.GetInstance.IsTranslateEnable = true;
			break;
		
		case 0:
			LocalizationConfProxy.GetInstance.IsTranslateEnable = false;
			break;
		}
		
		ClearQueue();
		
		DispatchEvent(ON_TRANSLATE_SETTING_CHANGE);
	}
	
	public void Translate(string strText,Assets.Scripts.translate.service.TranslateRequest.LoadCompleteDelegate hCompleteFunc,object pCustomParam = null,Assets.Scripts.translate.service.TranslateRequest.LoadErrorDelegate hErrorFunc = null)
	{
		// On this early exit the error callback receives null rather than a request, so error
		// handlers must accept null.
		if(String.IsNullOrEmpty(strText) || !LocalizationConfProxy.GetInstance.IsTranslateEnable|| !m_bIsInit)
		{
			if(hErrorFunc != null)
			{
				try
				{
					hErrorFunc (null);
				}
				catch(Exception e)
				{
					DebugUtil.LogWarning("Exception : " +  e.Message);
					DebugUtil.LogWarning("StackTrace : " + e.StackTrace);
				}
			}
			
			return;
		}
		
		if(m_pCompleteDictionary.ContainsKey(strText))
		{
			// The cached VO is shared by all callers. Its pParam is replaced by this caller's
			// parameter, and keeps the previous one when null is passed.
			if(pCustomParam != null)
			{
				m_pCompleteDictionary[strText].pParam = pCustomParam;
			}

			try
			{
				hCompleteFunc(m_pCompleteDictionary[strText]);
			}
			catch(Exception e)
			{
				DebugUtil.LogWarning("Exception : " +  e.Message);
				DebugUtil.LogWarning("StackTrace : " + e.StackTrace);
			}
		}
		else if(m_pLoadDictionary.ContainsKey(strText))
		{
			// Callbacks are added to the multicast delegates. The parameter list grows only for
			// non-null parameters, and CompleteDelegateHandle pairs parameters with callbacks by
			// position.
			m_pLoadDictionary[strText].hCompleteFunction += hCompleteFunc;
			
			m_pLoadDictionary[strText].hErrorFunction += hErrorFunc;
			
			if(pCustomParam != null)
			{
				m_pLoadDictionary[strText].pCustomParamList.Add(pCustomParam);
			}
		}
		else
		{
			// Only the first caller's parameter shapes the fields that ReqTranslate sends.
			Assets.Scripts.translate.service.TranslateRequest pTranslateRequest = new Assets.Scripts.translate.service.TranslateRequest(new TranslateVO(strText),hCompleteFunc,pCustomParam,hErrorFunc);
			
			m_pLoadDictionary.Add(strText,pTranslateRequest);
			
			ReqTranslate(pTranslateRequest);
		}
	}
	
	/// <summary>
	/// The ChatInfo doubles as the custom parameter, so ReqTranslate can attach the chat's
	/// metadata.
	/// </summary>
	public void Translate(ChatInfo pParam,Assets.Scripts.translate.service.TranslateRequest.LoadCompleteDelegate hCompleteFunc,Assets.Scripts.translate.service.TranslateRequest.LoadErrorDelegate hErrorFunc = null)
	{
		Translate(pParam.word,hCompleteFunc,pParam,hErrorFunc);
	}
	
	public void Translate(AllianceReviewTranslateParam pParam,Assets.Scripts.translate.service.TranslateRequest.LoadCompleteDelegate hCompleteFunc,Assets.Scripts.translate.service.TranslateRequest.LoadErrorDelegate hErrorFunc = null)
	{
		Translate(pParam.pUnionSpeakInfo.desc,hCompleteFunc,pParam,hErrorFunc);
	}
	
	/// <summary>
	/// The target language is the VO's strToCode, captured when the VO was built.
	/// </summary>
	private void ReqTranslate(Assets.Scripts.translate.service.TranslateRequest pTranslateRequest)
	{
		CSChatInfo pCSChatInfo = new CSChatInfo();
		pCSChatInfo.cmd = ChatCmdID.ReqTranslator;
			
		CmdReqTranslator pCmdReqTranslator = new CmdReqTranslator();
		
		pCmdReqTranslator.trans_info = new TranslatorInfo();
			
		pCmdReqTranslator.trans_info.text = pTranslateRequest.pTranslateVO.strText;
			
		pCmdReqTranslator.trans_info.to_lan = pTranslateRequest.pTranslateVO.strToCode;
			
		// Chat texts are sent as type 1 and alliance review texts as type 2. Any other parameter
		// type sends only the text and the language.
		if(pTranslateRequest.pCustomParamList.Count>0)
		{
			
			if(pTranslateRequest.pCustomParamList[0] is ChatInfo)
			{
				ChatInfo pChatInfo = pTranslateRequest.pCustomParamList[0] as ChatInfo;
				
				pCmdReqTranslator.param = pChatInfo.chatParamForClient.ToString();
				
				pCmdReqTranslator.chat_type = pChatInfo.chatTypeForClient;
				
				pCmdReqTranslator.chat_time = pChatInfo.char_time;
				
				pCmdReqTranslator.user = pChatInfo.user;
				
				pCmdReqTranslator.type = 1;
				
			}
			else if(pTranslateRequest.pCustomParamList[0] is AllianceReviewTranslateParam)
			{
				AllianceReviewTranslateParam pParam = pTranslateRequest.pCustomParamList[0] as AllianceReviewTranslateParam;
				pCmdReqTranslator.inst_id = pParam.pUnionSpeakInfo.inst_id;
				pCmdReqTranslator.user = pParam.nTargetAllianceID;
				pCmdReqTranslator.type = 2;
			}
		}
			
		pCSChatInfo.req_translator = pCmdReqTranslator;
			
		SocketWrapperChat.Instance.SendData(pCSChatInfo);
	}
	
	public void ClearQueue()
	{
		if(m_pCompleteDictionary != null)
		{
			m_pCompleteDictionary.Clear();
		}
		
		if(m_pLoadDictionary != null)
		{
			m_pLoadDictionary.Clear();
		}
	}
	
	/// <summary>
	/// Each error callback is called on its own inside a try, so one that throws does not stop the
	/// rest.
	/// </summary>
	public void ErrorDelegateHandle(Assets.Scripts.translate.service.TranslateRequest pTranslateRequest)
	{
		if(pTranslateRequest.hErrorFunction != null)
		{
			Delegate[] pFunctionList=pTranslateRequest.hErrorFunction.GetInvocationList();
			
			// The invocation list is copied once here for the count, then read again by index
			// inside the loop.
			int nCount = pFunctionList.GetLength(0);
				
			for(int i=0;i<nCount;i++)
			{
				Assets.Scripts.translate.service.TranslateRequest.LoadErrorDelegate hDelegate = (Assets.Scripts.translate.service.TranslateRequest.LoadErrorDelegate)pTranslateRequest.hErrorFunction.GetInvocationList()[i];
				
				try
				{
					hDelegate(pTranslateRequest);
				}
				catch(Exception e)
				{
					DebugUtil.LogWarning("Exception : " +  e.Message);
					DebugUtil.LogWarning("StackTrace : " + e.StackTrace);
				}
			}
		}
	}
	
	/// <summary>
	/// Callback i runs with pParam set to parameter i when one exists; otherwise pParam keeps the
	/// last value assigned. Example: callers A with pa and B with null leave the list as [pa], so
	/// both A and B see pa.
	/// </summary>
	public void CompleteDelegateHandle(Assets.Scripts.translate.service.TranslateRequest pTranslateRequest)
	{
		if(pTranslateRequest.hCompleteFunction != null)
		{
			Delegate[] pFunctionList=pTranslateRequest.hCompleteFunction.GetInvocationList();
			
			int nCount = pFunctionList.GetLength(0);
			
			for(int i=0;i<nCount;i++)
			{
				if(i<pTranslateRequest.pCustomParamList.Count)
				{
					pTranslateRequest.pTranslateVO.pParam = pTranslateRequest.pCustomParamList[i];
				}
				
				Assets.Scripts.translate.service.TranslateRequest.LoadCompleteDelegate hDelegate = (Assets.Scripts.translate.service.TranslateRequest.LoadCompleteDelegate)pTranslateRequest.hCompleteFunction.GetInvocationList()[i];
				
				try
				{
					hDelegate(pTranslateRequest.pTranslateVO);
				}
				catch(Exception e)
				{
					DebugUtil.LogWarning("Exception : " +  e.Message);
					DebugUtil.LogWarning("StackTrace : " + e.StackTrace);
				}
			}
		}
	}
}
