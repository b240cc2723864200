/*
 * Reads conf/conf_battlebg_c.xml once, on construction, into a map from background id to sprite
 * path. A single instance is created lazily by the instance getter.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the battle backgrounds of conf/conf_battlebg_c.xml (sprite path
/// by background id). Loaded on first access (InitConfig touches it).
/// </summary>
public class BattleBgProxy
{
    private static BattleBgProxy _instance;

    private Dictionary<int, string> m_pDictionary;

    public BattleBgProxy()
    {
        SetSource();
    }

    public static BattleBgProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleBgProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // A fresh dictionary each time, so calling SetSource again reloads the file instead of
        // merging into old data.
        m_pDictionary = new Dictionary<int, string>();

        string strXML = TResources.loadText("conf/conf_battlebg_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BattleBg_Tab>0>Conf_BattleBg");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            // int.Parse throws if an id is not numeric. If an id appears twice, the later row
            // wins.
            int nID = int.Parse(pNode.GetValue("battlebg_id>0>_text"));
            m_pDictionary[nID] = pNode.GetValue("battlebg_path>0>_text");
        }
    }
}
