using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the building texts of conf/conf_buildingdesc_c.xml, keyed by
/// advanced building id. Loaded on first access (InitConfig touches it).
/// </summary>
public class BuildingDescProxy
{
    private static BuildingDescProxy _instance;

    private Dictionary<int, BuildingDescVO> m_pDictionary;

    public BuildingDescProxy()
    {
        SetSource();
    }

    public static BuildingDescProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildingDescProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, BuildingDescVO>();

        string strXML = TResources.loadText("conf/conf_buildingdesc_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BuildingDesc_Tab>0>Conf_BuildingDesc");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            BuildingDescVO pVO = new BuildingDescVO();
            pVO.id = int.Parse(pNode.GetValue("buildingdesc_id>0>_text"));
            pVO.funcdesc = LMForConf.combinLang(pNode.GetValue("buildingdesc_funcdesc>0>_text"), pNode);
            pVO.functips = LMForConf.combinLang(pNode.GetValue("buildingdesc_functips>0>_text"), pNode);

            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; the screens read the texts without a check.
    /// </summary>
    public BuildingDescVO getBuildingDescVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到建筑描述,ID : " + nID);
    }
}
