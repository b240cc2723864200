using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the forge parts of conf/conf_forgepart_c.xml, keyed by id.
/// </summary>
public class ForgePartConfProxy
{
    private static ForgePartConfProxy m_pInstance;

    private Dictionary<int, ForgePartVO> m_pDictionary;

    public ForgePartConfProxy()
    {
        SetSource();
    }

    public static ForgePartConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new ForgePartConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, ForgePartVO>();

        string strXML = TResources.loadText("conf/conf_forgepart_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ForgePart_Tab>0>Conf_ForgePart");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ForgePartVO pVO = new ForgePartVO();
            pVO.nID = int.Parse(pNode.GetValue("forgepart_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("forgepart_name>0>_text"), pNode);
            pVO.strIcon = SourceConfig.FORGE_PART_ICON_PATH + pNode.GetValue("forgepart_resid>0>_text");

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ForgePartVO GetForgePartVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到部件,ID : " + nID);
    }
}
