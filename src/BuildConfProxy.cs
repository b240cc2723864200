using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the building levels of conf/conf_build_c.xml, keyed by advanced id
/// ((level - 1) * 100 + type). Loaded on first access (InitConfig touches it).
/// </summary>
public class BuildConfProxy
{
    private static BuildConfProxy _instance;

    private Dictionary<int, BuildAdvancedVO> m_pDictionary;

    public BuildConfProxy()
    {
        SetSource();
    }

    public static BuildConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, BuildAdvancedVO>();

        string strXML = TResources.loadText("conf/conf_build_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Build_Tab>0>Conf_Build");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            BuildAdvancedVO pVO = new BuildAdvancedVO();
            pVO.id = int.Parse(pNode.GetValue("build_id>0>_text"));
            pVO.type = int.Parse(pNode.GetValue("build_type>0>_text"));
            pVO.level = int.Parse(pNode.GetValue("build_level>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("build_name>0>_text"), pNode);
            pVO.shortName = LMForConf.combinLang(pNode.GetValue("build_shortname>0>_text"), pNode);
            pVO.nextLevelBuildingID = int.Parse(pNode.GetValue("build_next>0>_text"));
            pVO.preBuildList = SplitToIntList.split(pNode.GetValue("build_prebuild>0>_text"), '|');
            pVO.preTecList = SplitToIntList.split(pNode.GetValue("build_pretec>0>_text"), '|');
            pVO.needSourceList = SplitToIntList.splitToUlong(pNode.GetValue("build_res>0>_text"), '|');

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Null for an unknown id (0 is the "next level" of a top level).
    /// </summary>
    public BuildAdvancedVO getBuildAdvancedVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }

    /// <summary>
    /// A new list of every building level, in file order.
    /// </summary>
    public List<BuildAdvancedVO> getBuildingList()
    {
        return new List<BuildAdvancedVO>(m_pDictionary.Values);
    }
}
