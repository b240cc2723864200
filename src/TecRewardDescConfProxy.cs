using System.Threading;
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the tech reward texts of conf/conf_tecrewarddesc_c.xml, keyed by
/// tech id. The XML text is loaded in the constructor and parsed by SetSource, which InitConfig runs
/// on a worker thread (setSourceInNewThread) and waits for through isDone.
/// </summary>
public class TecRewardDescConfProxy
{
    private static TecRewardDescConfProxy _instance;

    private string m_strXml;
    private volatile bool m_bIsDone;
    private Dictionary<int, string> m_pDictionary;

    public TecRewardDescConfProxy()
    {
        m_strXml = TResources.loadText("conf/conf_tecrewarddesc_c", "xml");
    }

    public static TecRewardDescConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TecRewardDescConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        Dictionary<int, string> pDictionary = new Dictionary<int, string>();
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(m_strXml);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_TecRewardDesc_Tab>0>Conf_TecRewardDesc");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            int nID = int.Parse(pNode.GetValue("tecrewarddesc_id>0>_text"));
            pDictionary[nID] = LMForConf.combinLang(pNode.GetValue("tecrewarddesc_desc>0>_text"), pNode);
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

    public bool isDone
    {
        get { return m_bIsDone; }
    }
}
