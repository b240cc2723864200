/*
 * Parses the storehouse XML into a dictionary the first time instance is read, then serves lookups
 * from it. SetSource starts from an empty dictionary, so a repeated call replaces all rows instead
 * of merging into them.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the storehouse levels of conf/conf_storehouse_c.xml (protected
/// amount per resource), keyed by advanced building id.
/// </summary>
public class StorshouseDataProxy
{
    private static StorshouseDataProxy _instance;

    /// <summary>
    /// Keyed by the storehouse_id cell of each row; the level and the five resource amounts ride
    /// along in the value.
    /// </summary>
    private Dictionary<int, StorshouseDataVO> m_pDictionary;

    public StorshouseDataProxy()
    {
        SetSource();
    }

    public static StorshouseDataProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StorshouseDataProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, StorshouseDataVO>();

        string strXML = TResources.loadText("conf/conf_storehouse_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Storehouse_Tab>0>Conf_Storehouse");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            StorshouseDataVO pVO = new StorshouseDataVO();
            // int.Parse throws on an empty or non-numeric cell, which ends the load with only the
            // earlier rows kept, since the dictionary was assigned before the loop.
            pVO.id = int.Parse(pNode.GetValue("storehouse_id>0>_text"));
            pVO.level = int.Parse(pNode.GetValue("storehouse_level>0>_text"));
            pVO.food = int.Parse(pNode.GetValue("storehouse_food>0>_text"));
            pVO.wood = int.Parse(pNode.GetValue("storehouse_wood>0>_text"));
            pVO.ore = int.Parse(pNode.GetValue("storehouse_ore>0>_text"));
            pVO.stone = int.Parse(pNode.GetValue("storehouse_stone>0>_text"));
            pVO.silver = int.Parse(pNode.GetValue("storehouse_silver>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public StorshouseDataVO getStorshouseDataVOByID(int nID)
    {
        // An id absent from the XML falls through to the throw rather than returning null.
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到仓库,ID : " + nID);
    }
}
