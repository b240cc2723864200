/*
 * Reads conf/conf_forgejewel_c.xml once, when GetInstance first builds the object, and serves its
 * rows by id. The constructor runs SetSource, which turns each Conf_ForgeJewel node into a
 * ForgeJewelVO with its id, its name resolved through LMForConf and its icon path, and stores it
 * in the dictionary. GetForgeJewelVOByID then reads only that dictionary.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the forge jewels of conf/conf_forgejewel_c.xml, keyed by id.
/// </summary>
public class ForgeJewelConfProxy
{
    private static ForgeJewelConfProxy m_pInstance;

    private Dictionary<int, ForgeJewelVO> m_pDictionary;

    public ForgeJewelConfProxy()
    {
        SetSource();
    }

    public static ForgeJewelConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new ForgeJewelConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        // A new dictionary on each call, so calling SetSource again rebuilds the table from the
        // file and drops rows no longer in it.
        m_pDictionary = new Dictionary<int, ForgeJewelVO>();

        string strXML = TResources.loadText("conf/conf_forgejewel_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ForgeJewel_Tab>0>Conf_ForgeJewel");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ForgeJewelVO pVO = new ForgeJewelVO();
            // int.Parse throws on a missing or non-numeric id. If that happens in the constructor,
            // m_pInstance stays null and the next GetInstance loads again.
            pVO.nID = int.Parse(pNode.GetValue("forgejewel_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("forgejewel_name>0>_text"), pNode);
            pVO.strIcon = SourceConfig.FORGE_JEWEL_ICON_PATH + pNode.GetValue("forgejewel_resid>0>_text");

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ForgeJewelVO GetForgeJewelVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到宝石,ID : " + nID);
    }
}
