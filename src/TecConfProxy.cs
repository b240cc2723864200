using System.Threading;
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the techs of conf/conf_tec_c.xml, keyed by tech id. The XML text
/// is loaded in the constructor and parsed by SetSource, which InitConfig runs on a worker thread
/// (setSourceInNewThread) and waits for through isDone.
/// </summary>
public class TecConfProxy
{
    private static TecConfProxy _instance;

    private string m_strXml;
    private volatile bool m_bIsDone;
    private Dictionary<int, TecAdvancedVO> m_pDictionary;

    public TecConfProxy()
    {
        m_strXml = TResources.loadText("conf/conf_tec_c", "xml");
    }

    public static TecConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TecConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        Dictionary<int, TecAdvancedVO> pDictionary = new Dictionary<int, TecAdvancedVO>();
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(m_strXml);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Tec_Tab>0>Conf_Tec");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            TecAdvancedVO pVO = new TecAdvancedVO();
            pVO.id = int.Parse(pNode.GetValue("tec_id>0>_text"));
            pVO.level = int.Parse(pNode.GetValue("tec_level>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("tec_name>0>_text"), pNode);

            pDictionary[pVO.id] = pVO;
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

    /// <summary>
    /// Null for an unknown id, and before the table is loaded.
    /// </summary>
    public TecAdvancedVO getTecAdvancedVOByID(int nID)
    {
        if (m_pDictionary != null && m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }
}
