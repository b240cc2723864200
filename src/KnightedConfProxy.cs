using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the knighthood titles of conf/conf_knighted_c.xml, keyed by
/// title id.
/// </summary>
public class KnightedConfProxy
{
    private static KnightedConfProxy m_pInstance;

    private Dictionary<int, KnightedVO> m_pDictionary;

    public KnightedConfProxy()
    {
        SetSource();
    }

    public static KnightedConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new KnightedConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, KnightedVO>();

        string strXML = TResources.loadText("conf/conf_knighted_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Knighted_Tab>0>Conf_Knighted");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            KnightedVO pVO = new KnightedVO();
            pVO.nID = int.Parse(pNode.GetValue("knighted_id>0>_text"));
            pVO.nResID = int.Parse(pNode.GetValue("knighted_resid>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("knighted_name>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Null for a title id that is not configured (0 = no title).
    /// </summary>
    public KnightedVO GetKnightedVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }
}
