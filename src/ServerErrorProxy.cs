using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the texts of the server's error codes (conf/conf_servererror_c.xml).
/// </summary>
public class ServerErrorProxy
{
    private static ServerErrorProxy _instance;

    private Dictionary<int, string> m_pDictionary;

    public ServerErrorProxy()
    {
        SetSource();
    }

    public static ServerErrorProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ServerErrorProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, string>();

        string strXML = TResources.loadText("conf/conf_servererror_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ServerError_Tab>0>Conf_ServerError");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            int nCode = int.Parse(pNode.GetValue("servererror_id>0>_text"));
            m_pDictionary[nCode] = LMForConf.combinLang(pNode.GetValue("servererror_msg>0>_text"), pNode);
        }
    }

    /// <summary>
    /// The text of an error code; a code without text shows as its number.
    /// </summary>
    public string getErrMsg(int nCode)
    {
        if (m_pDictionary.ContainsKey(nCode))
        {
            return m_pDictionary[nCode];
        }
        return nCode.ToString();
    }
}
