/*
 * Parses conf/conf_fucdesc_c.xml once, when instance is first read, into a table keyed by
 * fucdesc_id. Each row gives a type, a parameter type, a percent flag and two localized texts: a
 * description and its antonym form.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the effect (buff) descriptions of conf/conf_fucdesc_c.xml,
/// keyed by function id.
/// </summary>
public class FucDescConf
{
    private static FucDescConf _instance;

    private Dictionary<int, FucDescVO> m_pDictionary;

    public FucDescConf()
    {
        SetSource();
    }

    public static FucDescConf instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new FucDescConf();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // Calling SetSource again starts from an empty table and rereads the file.
        m_pDictionary = new Dictionary<int, FucDescVO>();

        string strXML = TResources.loadText("conf/conf_fucdesc_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_FucDesc_Tab>0>Conf_FucDesc");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            FucDescVO pVO = new FucDescVO();
            // Each numeric column goes through int.Parse, so a blank or non-numeric cell throws
            // and stops the load.
            pVO.id = int.Parse(pNode.GetValue("fucdesc_id>0>_text"));
            pVO.type = int.Parse(pNode.GetValue("fucdesc_type>0>_text"));
            pVO.paramType = int.Parse(pNode.GetValue("fucdesc_paramtype>0>_text"));
            // Only the value 1 sets isPercent; 0 or any other number gives false.
            pVO.isPercent = int.Parse(pNode.GetValue("fucdesc_ispercent>0>_text")) == 1;
            // Both texts go through LMForConf.combinLang with the same row node.
            pVO.desc = LMForConf.combinLang(pNode.GetValue("fucdesc_desc>0>_text"), pNode);
            pVO.antonymDesc = LMForConf.combinLang(pNode.GetValue("fucdesc_antonymdesc>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public FucDescVO getFucDescVOByID(int nID)
    {
        // The check keeps the indexer from throwing its own KeyNotFoundException, so the message
        // carries the id asked for.
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到功能描述,ID : " + nID);
    }
}
