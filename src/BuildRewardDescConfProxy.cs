/*
 * Each Conf_BuildRewardDesc row becomes an id-to-text entry, with its text passed through
 * LMForConf.combinLang along with the row's node. The instance getter builds the proxy once, and
 * its constructor runs SetSource, so the table is filled before any caller gets the proxy.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding what each building level unlocks (conf/conf_buildrewarddesc_c.xml),
/// keyed by advanced building id. Loaded on first access (InitConfig touches it).
/// </summary>
public class BuildRewardDescConfProxy
{
    private static BuildRewardDescConfProxy _instance;

    private Dictionary<int, string> m_pDictionary;

    public BuildRewardDescConfProxy()
    {
        SetSource();
    }

    public static BuildRewardDescConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildRewardDescConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // A new dictionary, so calling SetSource again replaces the old rows instead of merging
        // with them.
        m_pDictionary = new Dictionary<int, string>();

        string strXML = TResources.loadText("conf/conf_buildrewarddesc_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BuildRewardDesc_Tab>0>Conf_BuildRewardDesc");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;
            int nID = int.Parse(pNode.GetValue("buildrewarddesc_id>0>_text"));
            // A repeated id overwrites the earlier row; an id that is not a number makes int.Parse
            // throw and stops the load.
            m_pDictionary[nID] = LMForConf.combinLang(pNode.GetValue("buildrewarddesc_desc>0>_text"), pNode);
        }
    }
}
