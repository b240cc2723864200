using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Download queue. Load starts a LoadRequest (WWW) at once; a LoadManagerCheckQueue object polls
/// the pending requests every 50 ms while any is pending (bIsLoading) and hands each finished one,
/// in priority order (lower value first), to its complete callback with a LoadParam, or to its
/// error callback on an error or after LoadRequest.TIME_OUT_COUNT polls.
/// </summary>
public class LoadManager : TInstance<LoadManager>
{
	private readonly List<LoadRequest> m_pRequestList = new List<LoadRequest>();

	private LoadManagerCheckQueue m_pCheckQueue;

	public bool bIsLoading
	{
		get
		{
			return m_pRequestList.Count > 0;
		}
	}

	public LoadRequest Load(string strURL, LoadRequest.DownCompleteDelegate hCompleteFunc, object pCustomParam, LoadFileType eFileType, int nPriority, LoadRequest.ErrorDelegate hErrorFunc)
	{
		bool bWasLoading = bIsLoading;

		LoadRequest pLoadRequest = new LoadRequest(strURL, hCompleteFunc, pCustomParam, eFileType, hErrorFunc);
		pLoadRequest.nPriotiry = nPriority;

		int nIndex = m_pRequestList.FindIndex(delegate (LoadRequest p) { return p.nPriotiry > nPriority; });
		m_pRequestList.Insert(nIndex < 0 ? m_pRequestList.Count : nIndex, pLoadRequest);

		// A poller found idle destroys itself at its next check; an idle manager starts a new one.
		if (!bWasLoading || m_pCheckQueue == null)
		{
			if (m_pCheckQueue != null)
			{
				m_pCheckQueue.hCallAction = null;
			}
			GameObject pGameObject = new GameObject("LoadManagerCheckQueue");
			m_pCheckQueue = pGameObject.AddComponent<LoadManagerCheckQueue>();
			m_pCheckQueue.hCallAction = CheckQueue;
		}
		return pLoadRequest;
	}

	private void CheckQueue()
	{
		foreach (LoadRequest pLoadRequest in m_pRequestList.ToArray())
		{
			if (pLoadRequest.bIsAlreadyDeal)
			{
				continue;
			}
			pLoadRequest.nLoadTotalCount++;

			WWW pWWW = pLoadRequest.pWWWObject;
			if (!pWWW.isDone && !pLoadRequest.bIsTimeOut)
			{
				continue;
			}

			pLoadRequest.bIsAlreadyDeal = true;
			m_pRequestList.Remove(pLoadRequest);

			if (pWWW.isDone && pWWW.error == null)
			{
				LoadParam pLoadParam = new LoadParam();
				pLoadParam.eFileType = pLoadRequest.eFileType;
				pLoadParam.strURL = pLoadRequest.strRequestURL;
				pLoadParam.pParam = pLoadRequest.pCustomParamList.Count > 0 ? pLoadRequest.pCustomParamList[0] : null;
				pLoadParam.nPriority = pLoadRequest.nPriotiry;
				pLoadParam.strText = pWWW.text;
				if (pLoadRequest.hCompleteFunction != null)
				{
					pLoadRequest.hCompleteFunction(pLoadParam);
				}
			}
			else
			{
				DebugUtil.LogWarning("LoadManager - load failed : " + pLoadRequest.strRequestURL + " : " + (pWWW.isDone ? pWWW.error : "time out"));
				if (pLoadRequest.hErrorFunction != null)
				{
					pLoadRequest.hErrorFunction(pLoadRequest);
				}
			}
		}
	}
}
