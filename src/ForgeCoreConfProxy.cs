using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the forge core parts of conf/conf_forgecore_c.xml, keyed by id.
/// </summary>
public class ForgeCoreConfProxy
{
    private static ForgeCoreConfProxy m_pInstance;

    private Dictionary<int, ForgeCoreVO> m_pDictionary;

    public ForgeCoreConfProxy()
    {
        SetSource();
    }

    public static ForgeCoreConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new ForgeCoreConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, ForgeCoreVO>();

        string strXML = TResources.loadText("conf/conf_forgecore_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ForgeCore_Tab>0>Conf_ForgeCore");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ForgeCoreVO pVO = new ForgeCoreVO();
            pVO.nID = int.Parse(pNode.GetValue("forgecore_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("forgecore_name>0>_text"), pNode);
            pVO.strIcon = SourceConfig.FORGE_CORE_ICON_PATH + pNode.GetValue("forgecore_resid>0>_text");

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ForgeCoreVO GetForgeCoreVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到核心部件,ID : " + nID);
    }
}
