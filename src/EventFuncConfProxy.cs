using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the event point sources of conf/conf_eventfunc_c.xml, keyed by
/// function id.
/// </summary>
public class EventFuncConfProxy
{
    private static EventFuncConfProxy m_pInstance;

    private Dictionary<int, EventFuncVO> m_pDictionary;

    public EventFuncConfProxy()
    {
        SetSource();
    }

    public static EventFuncConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new EventFuncConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, EventFuncVO>();

        string strXML = TResources.loadText("conf/conf_eventfunc_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_EventFunc_Tab>0>Conf_EventFunc");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            EventFuncVO pVO = new EventFuncVO();
            pVO.nID = int.Parse(pNode.GetValue("eventfunc_id>0>_text"));
            pVO.strName = LMForConf.combinLang(pNode.GetValue("eventfunc_name>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public EventFuncVO GetEventFuncVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到活动功能,ID : " + nID);
    }
}
