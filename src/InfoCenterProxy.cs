using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the info-center levels of conf/conf_infocenter_c.xml, keyed by
/// advanced building id.
/// </summary>
public class InfoCenterProxy
{
    private static InfoCenterProxy _instance;

    private Dictionary<int, InfoCenterVO> m_pDictionary;

    public InfoCenterProxy()
    {
        SetSource();
    }

    public static InfoCenterProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new InfoCenterProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, InfoCenterVO>();

        string strXML = TResources.loadText("conf/conf_infocenter_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_InfoCenter_Tab>0>Conf_InfoCenter");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            InfoCenterVO pVO = new InfoCenterVO();
            pVO.buildID = int.Parse(pNode.GetValue("infocenter_buildid>0>_text"));
            pVO.expBuf = int.Parse(pNode.GetValue("infocenter_expbuf>0>_text"));
            pVO.expSave = int.Parse(pNode.GetValue("infocenter_expsave>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.buildID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public InfoCenterVO getInfoCenterVOByBuildID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到情报中心,ID : " + nID);
    }

    /// <summary>
    /// A new list of every level, lowest first.
    /// </summary>
    public List<InfoCenterVO> getInfoCenterVOList()
    {
        List<InfoCenterVO> pList = new List<InfoCenterVO>(m_pDictionary.Values);
        pList.Sort((InfoCenterVO p1, InfoCenterVO p2) => p1.buildID.CompareTo(p2.buildID));
        return pList;
    }
}
