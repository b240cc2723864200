using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the building capacities of conf/conf_buildingscale_c.xml, keyed
/// by advanced building id.
/// </summary>
public class BuildingScaleConfProxy
{
    private static BuildingScaleConfProxy m_pInstance;

    private Dictionary<int, BuildingScaleVO> m_pDictionary;

    public BuildingScaleConfProxy()
    {
        SetSource();
    }

    public static BuildingScaleConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new BuildingScaleConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, BuildingScaleVO>();

        string strXML = TResources.loadText("conf/conf_buildingscale_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BuildingScale_Tab>0>Conf_BuildingScale");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            BuildingScaleVO pVO = new BuildingScaleVO();
            pVO.nID = int.Parse(pNode.GetValue("buildingscale_id>0>_text"));
            pVO.nScale = long.Parse(pNode.GetValue("buildingscale_scale>0>_text"));
            pVO.nRate = long.Parse(pNode.GetValue("buildingscale_rate>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public BuildingScaleVO GetBuildingScaleVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到建筑容量,ID : " + nID);
    }

    /// <summary>
    /// The building type is the int param of that key, e.g. "defence_class".
    /// </summary>
    public int GetMaxContentByType(string strParamKey)
    {
        return GetMaxContentByType(ParamConfProxy.instance.GetIntParam(strParamKey));
    }

    /// <summary>
    /// Sum of the capacities of the player's buildings of this type, at their current levels.
    /// </summary>
    public int GetMaxContentByType(int nBuildType)
    {
        long lTotal = 0;
        foreach (BuildingVO pBuildingVO in BuildingService.instance.getBuildingListByType(nBuildType))
        {
            lTotal += GetBuildingScaleVOByID(pBuildingVO.advancedVO.id).nScale;
        }
        return (int)lTotal;
    }
}
