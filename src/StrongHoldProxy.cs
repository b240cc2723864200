using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the stronghold levels of conf/conf_stronghold_c.xml, keyed by
/// advanced building id (level n is id - 100 of level n + 1), plus the same rows in level order.
/// </summary>
public class StrongHoldProxy
{
    private static StrongHoldProxy _instance;

    private Dictionary<int, StrongHoldVO> m_pDictionary;

    private List<StrongHoldVO> m_pSHVOList;

    public StrongHoldProxy()
    {
        SetSource();
    }

    public static StrongHoldProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StrongHoldProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, StrongHoldVO>();

        string strXML = TResources.loadText("conf/conf_stronghold_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_StrongHold_Tab>0>Conf_StrongHold");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            StrongHoldVO pVO = new StrongHoldVO();
            pVO.buildingID = int.Parse(pNode.GetValue("stronghold_buildid>0>_text"));
            pVO.troopNum = int.Parse(pNode.GetValue("stronghold_troopnum>0>_text"));
            pVO.troopMen = int.Parse(pNode.GetValue("stronghold_troopmen>0>_text"));
            pVO.cropsNum = int.Parse(pNode.GetValue("stronghold_cropsnum>0>_text"));
            pVO.upgradegiftRecList = string.IsNullOrEmpty(pNode.GetValue("stronghold_giftres>0>_text")) ? new string[0] : pNode.GetValue("stronghold_giftres>0>_text").Split('|');
            pVO.upgradegiftBuildIDList = string.IsNullOrEmpty(pNode.GetValue("stronghold_giftbuild>0>_text")) ? new string[0] : pNode.GetValue("stronghold_giftbuild>0>_text").Split('|');
            pVO.upgradegiftFunStr = LMForConf.combinLang(pNode.GetValue("stronghold_giftfunc>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.buildingID] = pVO;
        }

        m_pSHVOList = new List<StrongHoldVO>(m_pDictionary.Values);
        m_pSHVOList.Sort((StrongHoldVO p1, StrongHoldVO p2) => p1.buildingID.CompareTo(p2.buildingID));
    }

    /// <summary>
    /// Null for an id that is not a stronghold level.
    /// </summary>
    public StrongHoldVO getStrongHoldVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }

    /// <summary>
    /// Every level, lowest first.
    /// </summary>
    public List<StrongHoldVO> shVOList
    {
        get { return m_pSHVOList; }
    }
}
