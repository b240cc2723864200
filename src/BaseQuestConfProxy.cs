/*
 * Loads the base-mission table from an XML text resource into a dictionary of BaseQuestVO keyed by
 * mission ID, reached through one lazily created shared instance. The constructor only reads the
 * raw text. SetSource, run directly or on a background thread by SetSourceInNewThread, parses each
 * row, fills the numeric and list fields, and replaces one placeholder in the description and one
 * in the name, using the row's prm value and other proxies. It sets isDone at the end.
 * GetBaseQuestVOByID and pDictionary read the result, so lookups only find entries after SetSource
 * has completed.
 */
using System.Threading;
using System.Collections.Generic;
using XmlParser;

public class BaseQuestConfProxy
{
	public BaseQuestConfProxy()
	{
		// Only the raw text is read here; nothing is parsed until SetSource runs.
		m_strXml					= TResources.loadText("conf/conf_basemission_c", "xml");
	}

	/// <summary>
	/// Created on the first read of GetInstance; HasInstance checks for it without creating it.
	/// </summary>
	private static BaseQuestConfProxy		m_pInstance = null;
	private string							m_strXml;
	/// <summary>
	/// Set to true only at the very end of SetSource and never cleared, so it means a full pass
	/// over every row has finished.
	/// </summary>
	private bool							m_bIsDone;
	/// <summary>
	/// Replaced by a new dictionary on each SetSource call rather than cleared.
	/// </summary>
	private Dictionary<int, BaseQuestVO>	m_pDictionary;

	public static BaseQuestConfProxy		GetInstance
	{
		get { if(null == m_pInstance){m_pInstance = new BaseQuestConfProxy();} return m_pInstance; }
	}
	public static bool						HasInstance
	{
		get { return null == m_pInstance ? false : true; }
	}

	public void SetSource()
	{
		// A fresh dictionary is built, so a second call drops rows from the first and swaps in a
		// new object.
		m_pDictionary	= new Dictionary<int, BaseQuestVO>(); 
		XMLParser		m_pParse = new XMLParser();
		XMLNode			pNode = m_pParse.Parse(m_strXml);
		// The path walks from the root to the repeated row elements; each element of the resulting
		// list becomes one BaseQuestVO.
		XMLNodeList		pNodeList = pNode.GetNodeList("Conf_BaseMission_C_Tab>0>Conf_BaseMission_C");
		int				nLength = pNodeList.Count;
		for(int i=0; i<nLength; ++i)
		{
			XMLNode			pChildNode	= pNodeList[i] as XMLNode;
			BaseQuestVO		pVO   = new BaseQuestVO();
			// int.Parse throws when a column's text is missing or not a number; that exception
			// leaves SetSource before isDone is set, so the load counts as unfinished.
			pVO.nExp					= int.Parse(pChildNode.GetValue("exp>0>_text"));
			pVO.nFunc					= int.Parse(pChildNode.GetValue("fuc>0>_text"));
			pVO.nID						= int.Parse(pChildNode.GetValue("id>0>_text"));
			// Column names differ from field names here: nOrder comes from "pid" and nType (below)
			// from "cls".
			pVO.nOrder					= int.Parse(pChildNode.GetValue("pid>0>_text"));
			pVO.nPower					= int.Parse(pChildNode.GetValue("pwr>0>_text"));
			pVO.nResID					= int.Parse(pChildNode.GetValue("rid>0>_text"));
			pVO.nType					= int.Parse(pChildNode.GetValue("cls>0>_text"));
			// Each of these columns is split on '|' into a list of ints.
			pVO.pItemList				= SplitToIntList.split(pChildNode.GetValue("item>0>_text"), '|');
			pVO.pItemNumList			= SplitToIntList.split(pChildNode.GetValue("ic>0>_text"),  '|');
			pVO.pResourceList			= SplitToIntList.split(pChildNode.GetValue("res>0>_text"), '|');
			pVO.strDesc					= LMForConf.combinLang(pChildNode.GetValue("desc>0>_text"), pChildNode);
			pVO.strName					= LMForConf.combinLang(pChildNode.GetValue("name>0>_text"), pChildNode);
			pVO.targetBuildType         = int.Parse(pChildNode.GetValue("bt>0>_text"));
			pVO.targetBuildLevel        = int.Parse(pChildNode.GetValue("blvl>0>_text")); 
			pVO.newBuildID              = int.Parse(pChildNode.GetValue("nb>0>_text"));
			pVO.targetBuildArea         = int.Parse(pChildNode.GetValue("nbid>0>_text")); 
			// prm is the single lookup value used by whichever placeholder substitution applies to
			// the description and to the name.
			int PRMParam				= int.Parse(pChildNode.GetValue("prm>0>_text"));

			// Only the first token found in this else-if chain is substituted, and String.Replace
			// swaps every occurrence of it. When the lookup finds nothing, the number itself is
			// used: with prm 1001 and no build entry, the token becomes "1001".
			if( pVO.strDesc.IndexOf( LM.GetParam( LM.BuildParam ) ) != -1 )
			{
				BuildAdvancedVO	pBuildVO = BuildConfProxy.instance.getBuildAdvancedVOByID(PRMParam);
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.BuildParam ),
					                                          pBuildVO != null ? pBuildVO.name : PRMParam.ToString() );
			}
			else if ( pVO.strDesc.IndexOf( LM.GetParam( LM.BuildDescParam ) ) != -1 )
			{
				BuildAdvancedVO	pBuildVO = BuildConfProxy.instance.getBuildAdvancedVOByID(PRMParam);
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.BuildDescParam ), 
					                                          pBuildVO != null ? pBuildVO.shortName : PRMParam.ToString() );
 			}
			else if( pVO.strDesc.IndexOf( LM.GetParam( LM.BattleUnitParam ) ) != -1 )
			{
				BattleUnitVO	pUnitVO = BattleUnitProxy.instance.getUnitVOByID(PRMParam);
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.BattleUnitParam ), 
					                                          pUnitVO != null ? pUnitVO.name : PRMParam.ToString() );
			}
			else if( pVO.strDesc.IndexOf( LM.GetParam( LM.TecParam ) ) != -1 )
			{
				TecAdvancedVO	pTecVO = TecConfProxy.instance.getTecAdvancedVOByID(PRMParam);
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.TecParam ), 
					                                          pTecVO != null ? pTecVO.name : PRMParam.ToString() );
			}
			else if( pVO.strDesc.IndexOf( LM.GetParam( LM.ResourceParam ) ) != -1 )
			{
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.ResourceParam ),
					                                          UserResourceUtil.GetResourceName(PRMParam) );
			}
			else if (pVO.strDesc.IndexOf( LM.GetParam( LM.MonsterParam ) ) != -1 )
			{
				// Stays empty if the lookup fails, so the token is removed rather than left in the
				// text.
				string strMonsterName = string.Empty;
				try
				{
					// The position lookup yields a monster ID that is then resolved to a name. Any
					// exception from either step, including a null result, is caught and logged
					// below.
					strMonsterName = MonsterProxy.instance.getMonsterVOByID( CityMonsterProxy.instance.getMonsterVOByPos(PRMParam).monsterID ).name;
				}
				catch (System.Exception)
				{
					DebugUtil.Log( "无法查找怪物名字, ID : " + PRMParam );
				}
				pVO.strDesc				= pVO.strDesc.Replace( LM.GetParam( LM.MonsterParam ), strMonsterName );
			}
			
			
			// The name runs the same chain independently, so the description and the name can each
			// receive a substitution from the same prm value.
			if( pVO.strName.IndexOf( LM.GetParam( LM.BuildParam ) ) != -1 )
			{
				BuildAdvancedVO	pBuildVO = BuildConfProxy.instance.getBuildAdvancedVOByID(PRMParam);
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.BuildParam ),
				                                              pBuildVO != null ? pBuildVO.name : PRMParam.ToString() );
			}
			else if ( pVO.strName.IndexOf( LM.GetParam( LM.BuildDescParam ) ) != -1 )
			{
				BuildAdvancedVO	pBuildVO = BuildConfProxy.instance.getBuildAdvancedVOByID(PRMParam);
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.BuildDescParam ), 
				                                              pBuildVO != null ? pBuildVO.shortName : PRMParam.ToString() );
			}
			else if( pVO.strName.IndexOf( LM.GetParam( LM.BattleUnitParam ) ) != -1 )
			{
				BattleUnitVO	pUnitVO = BattleUnitProxy.instance.getUnitVOByID(PRMParam);
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.BattleUnitParam ), 
				                                              pUnitVO != null ? pUnitVO.name : PRMParam.ToString() );
			}
			else if( pVO.strName.IndexOf( LM.GetParam( LM.TecParam ) ) != -1 )
			{
				TecAdvancedVO	pTecVO = TecConfProxy.instance.getTecAdvancedVOByID(PRMParam);
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.TecParam ), 
				                                              pTecVO != null ? pTecVO.name : PRMParam.ToString() );
			}
			else if( pVO.strName.IndexOf( LM.GetParam( LM.ResourceParam ) ) != -1 )
			{
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.ResourceParam ),
				                                              UserResourceUtil.GetResourceName(PRMParam) );
			}
			else if (pVO.strName.IndexOf( LM.GetParam( LM.MonsterParam ) ) != -1 )
			{
				string strMonsterName = string.Empty;
				try
				{
					strMonsterName = MonsterProxy.instance.getMonsterVOByID( CityMonsterProxy.instance.getMonsterVOByPos(PRMParam).monsterID ).name;
				}
				catch (System.Exception)
				{
					DebugUtil.Log( "无法查找怪物名字, ID : " + PRMParam );
				}
				pVO.strName				= pVO.strName.Replace( LM.GetParam( LM.MonsterParam ), strMonsterName );
			}
			
			// Indexer assignment means a repeated ID overwrites the earlier row, so the last row
			// wins.
			m_pDictionary[pVO.nID]		= pVO;
		}

		m_bIsDone = true;
	}
	
	public Dictionary<int, BaseQuestVO>		pDictionary
	{
		// Before SetSource runs, this hands out a new empty dictionary. SetSource later replaces
		// it with another object, so a reference taken earlier does not see the loaded rows.
		get { if(null == m_pDictionary){m_pDictionary = new Dictionary<int, BaseQuestVO>();} return m_pDictionary; }
	}
	public BaseQuestVO								GetBaseQuestVOByID(int nID)
	{
		// A missing ID throws instead of returning null, so callers must either know the ID exists
		// or catch the exception.
		if( m_pDictionary.ContainsKey(nID) )
		{
			return m_pDictionary[nID];
		}
		throw new System.Exception( "无法找到任务,ID : " + nID );
	}
	
	
	
	public void										SetSourceInNewThread()
	{
		// Returns at once when a load has already finished, so a second call does not parse again.
		if(isDone){return;}
		Thread				pThread = new Thread(this.SetSource);
		// A background thread does not keep the process alive on exit.
		pThread.IsBackground= true;             
 		pThread.Start();
	}
	
	public bool										isDone
	{
		get { return m_bIsDone; }
	}
}
