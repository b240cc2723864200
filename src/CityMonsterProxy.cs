using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the monsters placed inside the city
/// (conf/conf_citymonster_c.xml), keyed by the building place they stand on. Loaded on first access
/// (InitConfig touches it).
/// </summary>
public class CityMonsterProxy
{
    private static CityMonsterProxy _instance;

    private Dictionary<int, CityMonsterVO> m_pDictionary;

    public CityMonsterProxy()
    {
        SetSource();
    }

    public static CityMonsterProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CityMonsterProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, CityMonsterVO>();

        string strXML = TResources.loadText("conf/conf_citymonster_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_CityMonster_Tab>0>Conf_CityMonster");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            CityMonsterVO pVO = new CityMonsterVO();
            pVO.id = int.Parse(pNode.GetValue("citymonster_id>0>_text"));
            pVO.monsterID = int.Parse(pNode.GetValue("citymonster_monsterid>0>_text"));
            pVO.pos = int.Parse(pNode.GetValue("citymonster_pos>0>_text"));
            pVO.group = int.Parse(pNode.GetValue("citymonster_group>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.pos] = pVO;
        }
    }

    /// <summary>
    /// Null when no monster stands on the place.
    /// </summary>
    public CityMonsterVO getMonsterVOByPos(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }
}
