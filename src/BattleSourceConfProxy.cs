using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the world-map resource points of conf/conf_battlesource_c.xml,
/// keyed by id.
/// </summary>
public class BattleSourceConfProxy
{
    private static BattleSourceConfProxy _instance;

    private Dictionary<int, BattleSourceVO> m_pDictionary;

    public BattleSourceConfProxy()
    {
        SetSource();
    }

    public static BattleSourceConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleSourceConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, BattleSourceVO>();

        string strXML = TResources.loadText("conf/conf_battlesource_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BattleSource_Tab>0>Conf_BattleSource");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            BattleSourceVO pVO = new BattleSourceVO();
            pVO.id = int.Parse(pNode.GetValue("battlesource_id>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("battlesource_name>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public BattleSourceVO getBattleSourceVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到资源点,ID : " + nID);
    }
}
