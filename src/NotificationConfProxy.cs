/*
 * A lazily created singleton holding push message texts parsed from the "conf/conf_pushmessage_c"
 * XML resource. SetSource runs in the constructor and rebuilds two dictionaries, one keyed by
 * message id and one by message type, from entries whose pushtype is 1. Both lookups return null
 * when a key is missing, and LocalNotificationVO turns that into fallback text.
 */
using System.Collections.Generic;
using XmlParser;

public class NotificationConfProxy
{
    private static NotificationConfProxy m_pInstance;

    Dictionary<int, NotificationVO> m_pDictionary;
    Dictionary<int, NotificationVO> m_pTypeDictionary;

    public NotificationConfProxy()
    {
        SetSource();
    }

    public static NotificationConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                // The first access to GetInstance loads and parses the whole config file.
                m_pInstance = new NotificationConfProxy();
            }

            return m_pInstance;
        }
    }

    public static bool HasInstance
    {
        get
        {
            return m_pInstance != null;
        }
    }

    public void SetSource()
    {
        // Calling SetSource again discards the old entries and reloads them from the resource.
        m_pDictionary = new Dictionary<int, NotificationVO>();
        m_pTypeDictionary = new Dictionary<int, NotificationVO>();

        string pStrConf = TResources.loadText("conf/conf_pushmessage_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(pStrConf);

        XMLNodeList pPushConfList = pRootNode.GetNodeList("Conf_PushMessage_Tab>0>Conf_PushMessage");
        int nLength = pPushConfList.Count;

        for(int i=0; i<nLength; ++i)
        {
            XMLNode pPushConfNode = pPushConfList[i] as XMLNode;

            // Entries whose pushtype is not 1 are skipped and cannot be found by either lookup.
            if (int.Parse(pPushConfNode.GetValue("pushmessage_pushtype>0>_text")) != 1)
                continue;
            
            NotificationVO pNotificationVO = new NotificationVO();
            pNotificationVO.nID = int.Parse(pPushConfNode.GetValue("pushmessage_id>0>_text"));
            pNotificationVO.nType = int.Parse(pPushConfNode.GetValue("pushmessage_type>0>_text"));
            pNotificationVO.strMessage = LMForConf.combinLang(pPushConfNode.GetValue("pushmessage_content>0>_text"), pPushConfNode);

            // When two entries share an id or a type, the one read later overwrites the earlier
            // one in that dictionary.
            m_pDictionary[pNotificationVO.nID] = pNotificationVO;
            m_pTypeDictionary[pNotificationVO.nType] = pNotificationVO;
        }
    }

    /// <summary>
    /// Returns the live by-id dictionary, not a copy, so changes made by callers also affect
    /// GetNotificationVOByID.
    /// </summary>
    public Dictionary<int, NotificationVO> pDictionary
    {
        get
        {
            if(m_pDictionary == null)
            {
                m_pDictionary = new Dictionary<int, NotificationVO>();
            }

            return m_pDictionary;
        }
    }

    public NotificationVO GetNotificationVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
            return m_pDictionary[nID];

        return null;
    }

    /// <summary>
    /// LocalNotificationVO also passes its fixed ids 998 and 999 here, which match entries whose
    /// type field holds those numbers.
    /// </summary>
    public NotificationVO GetNotificationVOByType(int nType)
    {
        if (m_pTypeDictionary.ContainsKey(nType))
            return m_pTypeDictionary[nType];

        return null;
    }
}
