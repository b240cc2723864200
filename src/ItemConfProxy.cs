using System.Threading;
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Item table of conf/conf_item_c.xml, keyed by item id. The XML text is loaded in the constructor
/// and parsed by SetSource, which InitConfig runs on a worker thread (setSourceInNewThread) and
/// waits for through bIsDone.
/// </summary>
public class ItemConfProxy : TInstance<ItemConfProxy>
{
    private string m_strXml;
    private volatile bool m_bIsDone;
    private Dictionary<int, ItemVO> m_pDictionary;

    public ItemConfProxy()
    {
        m_strXml = TResources.loadText("conf/conf_item_c", "xml");
    }

    /// <summary>
    /// Builds a new dictionary and swaps it in; bIsDone is set only after every row is parsed.
    /// </summary>
    public void SetSource()
    {
        Dictionary<int, ItemVO> pDictionary = new Dictionary<int, ItemVO>();
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(m_strXml);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Item_Tab>0>Conf_Item");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ItemVO pVO = new ItemVO();
            pVO.nID = int.Parse(pNode.GetValue("item_id>0>_text"));
            pVO.nType = int.Parse(pNode.GetValue("item_type>0>_text"));
            pVO.nItemFunc = int.Parse(pNode.GetValue("item_func>0>_text"));
            pVO.nParam = double.Parse(pNode.GetValue("item_param>0>_text"), System.Globalization.CultureInfo.InvariantCulture);
            pVO.nDuration = double.Parse(pNode.GetValue("item_duration>0>_text"), System.Globalization.CultureInfo.InvariantCulture);
            pVO.strName = LMForConf.combinLang(pNode.GetValue("item_name>0>_text"), pNode);
            pVO.strIcon = SourceConfig.ITEM_ICON_PATH + pNode.GetValue("item_resid>0>_text");

            pDictionary[pVO.nID] = pVO;
        }

        m_pDictionary = pDictionary;
        m_bIsDone = true;
    }

    /// <summary>
    /// Parses on a background thread. Does nothing once loaded.
    /// </summary>
    public void setSourceInNewThread()
    {
        if (m_bIsDone) { return; }
        Thread pThread = new Thread(this.SetSource);
        pThread.IsBackground = true;
        pThread.Start();
    }

    public bool bIsDone
    {
        get { return m_bIsDone; }
    }

    /// <summary>
    /// Throws for an unknown id (and before the table is loaded), so callers must pass configured
    /// item ids.
    /// </summary>
    public ItemVO GetItemVOByID(int nID)
    {
        if (m_pDictionary != null && m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到道具,ID : " + nID);
    }
}
