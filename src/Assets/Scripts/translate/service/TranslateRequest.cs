/*
 * Holds one pending text translation: the TranslateVO being filled, plus multicast complete and
 * error callbacks that later callers for the same text are chained onto. It also keeps one custom
 * parameter per caller, in the order they joined. The request counts as complete only when the VO
 * has both a source code and a translation.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.translate.service
{
	public class TranslateRequest
	{
		/// <summary>
		/// Null arguments are skipped, which leaves a delegate null or the parameter list empty.
		/// </summary>
		public TranslateRequest(TranslateVO pTranslateVO,LoadCompleteDelegate hCompleteFunc = null,object pCustomParam = null,LoadErrorDelegate hErrorFunc = null)
		{
			this.pTranslateVO = pTranslateVO;
			
			if(hCompleteFunc != null)
			{
				hCompleteFunction = hCompleteFunc;
			}
			
			if(pCustomParam != null)
			{
				pCustomParamList.Add (pCustomParam);
			}
			
			if(hErrorFunc != null)
			{
				hErrorFunction = hErrorFunc;
			}
		}
		
		// 请求超时时间 sec
		public const int TIME_OUT_COUNT = 120;
		
		public bool bIsDetect
		{
			get
			{
				return !String.IsNullOrEmpty(pTranslateVO.strFromCode);
			}
		}
		
		public bool bIsTranslate
		{
			get
			{
				return !String.IsNullOrEmpty(pTranslateVO.strTranslation);
			}
		}
		
		public bool bIsComplete
		{
			get
			{
				return bIsDetect && bIsTranslate;
			}
		}
		
		public LoadCompleteDelegate hCompleteFunction;
		
		public LoadErrorDelegate hErrorFunction;
		
		/// <summary>
		/// TranslateService.CompleteDelegateHandle pairs entry i with the i-th complete callback.
		/// </summary>
		public List<object> pCustomParamList = new List<object>();
		
		public bool bIsTimeOut;
		
		public bool bIsAlreadyDeal;

		public TranslateVO pTranslateVO;

		public delegate void LoadCompleteDelegate(TranslateVO pTranslateVO);
		
		public delegate void LoadErrorDelegate(TranslateRequest pTranslateRequest);
	}
}
