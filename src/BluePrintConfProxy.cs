using System.Threading;
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the blueprint names of conf/conf_blueprint_c.xml, keyed by
/// blueprint id. The XML text is loaded in the constructor and parsed by SetSource, which InitConfig runs
/// on a worker thread (setSourceInNewThread) and waits for through isDone.
/// </summary>
public class BluePrintConfProxy
{
    private static BluePrintConfProxy m_pInstance;

    private string m_strXml;
    private volatile bool m_bIsDone;
    private Dictionary<int, string> m_pDictionary;

    public BluePrintConfProxy()
    {
        m_strXml = TResources.loadText("conf/conf_blueprint_c", "xml");
    }

    public static BluePrintConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new BluePrintConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        Dictionary<int, string> pDictionary = new Dictionary<int, string>();
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(m_strXml);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BluePrint_Tab>0>Conf_BluePrint");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            int nID = int.Parse(pNode.GetValue("blueprint_id>0>_text"));
            pDictionary[nID] = LMForConf.combinLang(pNode.GetValue("blueprint_name>0>_text"), pNode);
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
