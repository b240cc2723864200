/*
 * Reads the data-center rows once, when the singleton is first made, into a dictionary keyed by
 * build id. Later reads go through getDataCenterVOList, which returns a sorted copy of that
 * dictionary's values.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the data-center levels of conf/conf_datacenter_c.xml, keyed by
/// advanced building id.
/// </summary>
public class DataCenterProxy
{
    private static DataCenterProxy _instance;

    private Dictionary<int, DataCenterVO> m_pDictionary;

    public DataCenterProxy()
    {
        SetSource();
    }

    public static DataCenterProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DataCenterProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // A new dictionary is made on every call, so calling SetSource again reloads the file and
        // drops rows that are no longer in it.
        m_pDictionary = new Dictionary<int, DataCenterVO>();

        string strXML = TResources.loadText("conf/conf_datacenter_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_DataCenter_Tab>0>Conf_DataCenter");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            DataCenterVO pVO = new DataCenterVO();
            // int.Parse throws on a missing or non-numeric value and ends the load there; rows
            // read before it stay in the dictionary.
            pVO.buildID = int.Parse(pNode.GetValue("datacenter_buildid>0>_text"));
            pVO.addArmyNum = int.Parse(pNode.GetValue("datacenter_addarmy>0>_text"));
            pVO.marchSpeedAdd = int.Parse(pNode.GetValue("datacenter_marchspeed>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.buildID] = pVO;
        }
    }

    /// <summary>
    /// A new list of every level, lowest first.
    /// </summary>
    public List<DataCenterVO> getDataCenterVOList()
    {
        // The list is new, but the VOs in it are the stored ones, so changing a field on one
        // changes it for every later caller.
        List<DataCenterVO> pList = new List<DataCenterVO>(m_pDictionary.Values);
        pList.Sort((DataCenterVO p1, DataCenterVO p2) => p1.buildID.CompareTo(p2.buildID));
        return pList;
    }
}
