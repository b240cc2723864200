/*
 * Loads alliance gift level rows from conf/alliancepoints_c into a dictionary keyed by level,
 * through a lazily created shared instance that parses the file when it is constructed. Besides
 * single-level lookup, it turns the rows into a list sorted by level, and GetGiftLevelByPoint
 * walks that list to map a cumulative point total to a level. The gift view reads the per-level
 * point value of the current level to size its progress bar.
 */
using System;
using System.Collections.Generic;
using XmlParser;

public class AllianceGiftLevelConfProxy
{
    private static AllianceGiftLevelConfProxy m_pInstance;

    private Dictionary< int , AllianceGiftLevelVO> m_pLevelDictionary;
    
    public AllianceGiftLevelConfProxy()
    {
        SetLevelSource();
    }

    public static AllianceGiftLevelConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new AllianceGiftLevelConfProxy();
            }
            return m_pInstance;
        }
    }

    public static bool HasInstance
    {
        get { return m_pInstance != null; }
    }

    /// <summary>
    /// 获得联盟等级资源
    /// </summary>
    public void SetLevelSource()
    {
        m_pLevelDictionary = new Dictionary<int, AllianceGiftLevelVO>();

        string strXML = TResources.loadText("conf/alliancepoints_c" , "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode node = pXMLParser.Parse( strXML );
        XMLNodeList pList = node.GetNodeList("AlliancePoints_Tab>0>AlliancePoints");
        int nLength = pList.Count;

        for (int i = 0; i < nLength; i++) {
            XMLNode n =  pList[i] as XMLNode;

            AllianceGiftLevelVO pAllianceGiftLevelVO = new AllianceGiftLevelVO();
            pAllianceGiftLevelVO.nLevel = int.Parse( n.GetValue("alliancepoints_id>0>_text") );
            // ulPoint comes from the paramtype1 column and ulTotla from totalexp;
            // GetGiftLevelByPoint compares only ulTotla.
            pAllianceGiftLevelVO.ulPoint = ulong.Parse( n.GetValue("alliancepoints_paramtype1>0>_text") );
            pAllianceGiftLevelVO.ulTotla = ulong.Parse( n.GetValue("alliancepoints_totalexp>0>_text") );
            m_pLevelDictionary[ pAllianceGiftLevelVO.nLevel ] = pAllianceGiftLevelVO;
        }
    }

    public Dictionary<int, AllianceGiftLevelVO> pLevelDictionary
    {
        get {
            if (m_pLevelDictionary == null)
            {
                m_pLevelDictionary = new Dictionary<int, AllianceGiftLevelVO>();
            }
            return m_pLevelDictionary;
        }
    }

    public AllianceGiftLevelVO GetAllianceGiftLevelVOByLevel(int nLevel)
    {
        if( m_pLevelDictionary.ContainsKey(nLevel))
        {
            return m_pLevelDictionary[nLevel];
        }
        throw new System.Exception("无法找到联盟等级,Level : " + nLevel);
    }

    public List<AllianceGiftLevelVO> GetALLAllianceGiftLevelVOList()
    {
        // Dictionary order is not defined, so the values are copied and sorted ascending by level;
        // each call builds a new list.
        List<AllianceGiftLevelVO> pList = new List<AllianceGiftLevelVO>( m_pLevelDictionary.Values);
        pList.Sort( (AllianceGiftLevelVO pAllianceGiftLevelVO1 , AllianceGiftLevelVO pAllianceGiftLevelVO2 ) =>{
            return pAllianceGiftLevelVO1.nLevel.CompareTo( pAllianceGiftLevelVO2.nLevel );
        } );
        return pList;
    }

    public int GetGiftLevelByPoint( ulong ulPoint )
    {
        List<AllianceGiftLevelVO> pList = GetALLAllianceGiftLevelVOList();
        foreach ( AllianceGiftLevelVO pAllianceGiftLevelVO in pList)
        {
            // Returns the first level whose cumulative total reaches the points. Example: level 1
            // totals 100 and level 2 totals 300; 150 points give level 2, and 100 points give
            // level 1.
            if( pAllianceGiftLevelVO.ulTotla >= ulPoint)
            {
                return pAllianceGiftLevelVO.nLevel;
            }
        }
        // Points above every total fall back to the highest level; with no rows loaded, this index
        // throws.
        return pList[pList.Count-1].nLevel;
    }
}
