/*
 * Loads gift definitions from the conf/alliancegifts_c XML resource into a dictionary keyed by
 * gift ID, and serves them through a lazily created shared instance. The constructor parses the
 * file at once, so the first GetInstance access does the load, and later lookups only read the
 * dictionary.
 */
using System.Collections.Generic;
using XmlParser;

public class AllianceGiftConfProxy
{
    private static AllianceGiftConfProxy m_pInstance;

    private Dictionary< int , AllianceGiftVO> m_pDictionary;
    
    public AllianceGiftConfProxy()
    {
        SetLevelSource();
    }

    public static AllianceGiftConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new AllianceGiftConfProxy();
            }
            return m_pInstance;
        }
    }

    public static bool HasInstance
    {
        get { return m_pInstance != null; }
    }

    /// <summary>
    /// 获得联盟礼物资源
    /// </summary>
    public void SetLevelSource()
    {
        // The dictionary is replaced before parsing, so calling this again reloads from scratch
        // instead of merging with old entries.
        m_pDictionary = new Dictionary<int, AllianceGiftVO>();

        string strXML = TResources.loadText("conf/alliancegifts_c" , "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode node = pXMLParser.Parse( strXML );
        XMLNodeList pList = node.GetNodeList("AllianceGifts_C_Tab>0>AllianceGifts_C");
        int nLength = pList.Count;

        for (int i = 0; i < nLength; i++) {
            XMLNode n =  pList[i] as XMLNode;

            AllianceGiftVO pAllianceGiftVO = new AllianceGiftVO();
            pAllianceGiftVO.nID = int.Parse( n.GetValue("alliancegifts_id>0>_text") );
            pAllianceGiftVO.nResID = int.Parse( n.GetValue("alliancegifts_resid>0>_text") );
            pAllianceGiftVO.strName = LMForConf.combinLang( n.GetValue("alliancegifts_name>0>_text") , n );
            // Assigning by index means a duplicate ID keeps the last row read instead of throwing.
            m_pDictionary[ pAllianceGiftVO.nID ] = pAllianceGiftVO;
        }
    }

    public Dictionary<int, AllianceGiftVO> pLevelDictionary
    {
        get {
            if (m_pDictionary == null)
            {
                m_pDictionary = new Dictionary<int, AllianceGiftVO>();
            }
            return m_pDictionary;
        }
    }

    public AllianceGiftVO GetAllianceGiftVOByID(int nID)
    {
        if( m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        // Unknown IDs throw instead of returning null, so callers get a usable VO or an exception.
        throw new System.Exception("无法找到联盟礼物,ID : " + nID);
    }
}
