using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the resource-building levels of conf/conf_resocbuilddata_c.xml
/// (hourly growth and capacity), keyed by advanced building id. type is the resource the building
/// makes, as a resource id (1 stone, 2 wood, 3 ore, 4 food).
/// </summary>
public class ResocBuildDataProxy
{
    private static ResocBuildDataProxy _instance;

    private Dictionary<int, ResocBuildDataVO> m_pDictionary;

    public ResocBuildDataProxy()
    {
        SetSource();
    }

    public static ResocBuildDataProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ResocBuildDataProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, ResocBuildDataVO>();

        string strXML = TResources.loadText("conf/conf_resocbuilddata_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ResocBuildData_Tab>0>Conf_ResocBuildData");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ResocBuildDataVO pVO = new ResocBuildDataVO();
            pVO.buildId = int.Parse(pNode.GetValue("resocbuilddata_buildid>0>_text"));
            pVO.type = int.Parse(pNode.GetValue("resocbuilddata_type>0>_text"));
            pVO.growth = int.Parse(pNode.GetValue("resocbuilddata_growth>0>_text"));
            pVO.amount = int.Parse(pNode.GetValue("resocbuilddata_amount>0>_text"));
            pVO.order = int.Parse(pNode.GetValue("resocbuilddata_order>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.buildId] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ResocBuildDataVO getRBDVOByBuildID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到资源建筑,ID : " + nID);
    }

    /// <summary>
    /// A new list of the levels of every building making this resource, in display order.
    /// </summary>
    public List<ResocBuildDataVO> getRBDVOListByBuildType(int nType)
    {
        List<ResocBuildDataVO> pList = new List<ResocBuildDataVO>();
        foreach (KeyValuePair<int, ResocBuildDataVO> pair in m_pDictionary)
        {
            if (pair.Value.type == nType)
            {
                pList.Add(pair.Value);
            }
        }
        pList.Sort((ResocBuildDataVO p1, ResocBuildDataVO p2) => p1.order.CompareTo(p2.order));
        return pList;
    }
}
