using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the event reward packs of conf/conf_eventgift_c.xml, keyed by
/// pack id.
/// </summary>
public class EventGiftConfProxy
{
    private static EventGiftConfProxy m_pInstance;

    private Dictionary<int, EventGiftVO> m_pDictionary;

    public EventGiftConfProxy()
    {
        SetSource();
    }

    public static EventGiftConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new EventGiftConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, EventGiftVO>();

        string strXML = TResources.loadText("conf/conf_eventgift_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_EventGift_Tab>0>Conf_EventGift");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            EventGiftVO pVO = new EventGiftVO();
            pVO.nID = int.Parse(pNode.GetValue("eventgift_id>0>_text"));
            pVO.nPrice = int.Parse(pNode.GetValue("eventgift_price>0>_text"));
            pVO.pItemInfoList = new List<string>(pNode.GetValue("eventgift_items>0>_text").Split('|'));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public EventGiftVO GetEventGiftVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到活动礼包,ID : " + nID);
    }
}
