using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the ranking lists of conf/conf_rankinglist_c.xml, keyed by
/// ranking id.
/// </summary>
public class RankingListConfProxy
{
    private static RankingListConfProxy m_pInstance;

    private Dictionary<int, RankingListVO> m_pDictionary;

    public RankingListConfProxy()
    {
        SetSource();
    }

    public static RankingListConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new RankingListConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, RankingListVO>();

        string strXML = TResources.loadText("conf/conf_rankinglist_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_RankingList_Tab>0>Conf_RankingList");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            RankingListVO pVO = new RankingListVO();
            pVO.nID = int.Parse(pNode.GetValue("rankinglist_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("rankinglist_name>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Null for a ranking id that is not configured.
    /// </summary>
    public RankingListVO GetRankingListVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }
}
