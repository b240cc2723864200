using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the game parameters of conf/conf_param_c.xml as key/value text.
/// Loaded on first access (InitConfig touches it).
/// </summary>
public class ParamConfProxy
{
    private static ParamConfProxy _instance;

    private Dictionary<string, string> m_pDictionary;

    public ParamConfProxy()
    {
        SetSource();
    }

    public static ParamConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ParamConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<string, string>();

        string strXML = TResources.loadText("conf/conf_param_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Param_Tab>0>Conf_Param");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            // A repeated key overwrites the earlier row.
            m_pDictionary[pNode.GetValue("param_key>0>_text")] = pNode.GetValue("param_value>0>_text");
        }
    }

    /// <summary>
    /// The raw text of a parameter; throws for an unknown key.
    /// </summary>
    public string getParam(string strKey)
    {
        if (m_pDictionary.ContainsKey(strKey))
        {
            return m_pDictionary[strKey];
        }
        throw new System.Exception("无法找到参数,Key : " + strKey);
    }

    /// <summary>
    /// A parameter read as a number; throws for an unknown key or a non-numeric value.
    /// </summary>
    public int GetIntParam(string strKey)
    {
        return int.Parse(getParam(strKey));
    }
}
