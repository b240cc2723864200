/*
 * Describes one download and the callbacks for its completion, error and progress, with optional
 * custom parameters. Creating it starts a WWW fetch at once. The timeout and handled flags, and
 * the counter that sets the timeout flag, are driven by the caller.
 */
using UnityEngine ;
using System.Collections.Generic ;

public class LoadRequest
{
	public bool										bIsTimeOut = false ;

	public bool										bIsAlreadyDeal = false ;

	public List<object>								pCustomParamList = new List<object>();

	public string									strRequestURL ;

	public LoadFileType								eFileType ;

	public WWW										pWWWObject ;

	public delegate void							DownCompleteDelegate ( LoadParam pLoadParam ) ;

	public DownCompleteDelegate						hCompleteFunction ;
	
	public delegate void							ErrorDelegate ( LoadRequest pLoadRequest ) ;

	public ErrorDelegate							hErrorFunction ;
	
	public delegate void							ProcessDelegate ( float fProcessValue, int nFileTotalSize = 0 ) ;

	public ProcessDelegate							hProcessFunction ;

	public int nPriotiry;

	public LoadRequest ( string strURL = "", DownCompleteDelegate hCompleteFunc = null, object pCustomParam = null, LoadFileType eFileType = LoadFileType.TXT, ErrorDelegate hErrorFunc = null, ProcessDelegate hProcessFunc = null )
	{
		this.strRequestURL = strURL;
		this.eFileType = eFileType;

		if ( hCompleteFunc != null )
		{
			this.hCompleteFunction = hCompleteFunc;
		}

		// A null parameter is not added, so the list stays empty rather than holding null.
		if ( pCustomParam != null )
		{
			this.pCustomParamList.Add( pCustomParam );
		}

		if ( hErrorFunc != null )
		{
			this.hErrorFunction = hErrorFunc;
		}

		if ( hProcessFunc != null )
		{
			this.hProcessFunction = hProcessFunc;
		}

		// The random a= query value gives each request a different URL, so a cached response is
		// not reused; the request starts here, in the constructor.
		this.pWWWObject = new WWW(strRequestURL + "?a=" + Random.Range(0f, 1f));
        this.pWWWObject.threadPriority = ThreadPriority.Normal;
	}

	public const int						TIME_OUT_COUNT = 120 ;

	private int								m_nLoadTotalCount ;

	public int								nLoadTotalCount
	{
		get
		{
			return this.m_nLoadTotalCount ;
		}

		// Once the count passes TIME_OUT_COUNT, that is at 121, bIsTimeOut is set, and this setter
		// never clears it.
		set
		{
			this.m_nLoadTotalCount = value ;

			if ( this.m_nLoadTotalCount > TIME_OUT_COUNT )
			{
				this.bIsTimeOut = true ;
			}
		}
	}
}
