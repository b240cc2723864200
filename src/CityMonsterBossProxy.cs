/*
 * The constructor parses the boss table, so the first read of instance loads it, and lookups then
 * read only the dictionary. SetSource rebuilds the dictionary from scratch each time it is called.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the layers of the city boss challenge
/// (conf/conf_citymonsterboss_c.xml), keyed by layer.
/// </summary>
public class CityMonsterBossProxy
{
    private static CityMonsterBossProxy _instance;

    private Dictionary<int, CityMonsterBossVO> m_pDictionary;

    public CityMonsterBossProxy()
    {
        SetSource();
    }

    public static CityMonsterBossProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CityMonsterBossProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // A new dictionary is made here, so calling SetSource again drops rows that are no longer
        // in the file instead of keeping them alongside the new ones.
        m_pDictionary = new Dictionary<int, CityMonsterBossVO>();

        string strXML = TResources.loadText("conf/conf_citymonsterboss_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        // The path goes through the first Conf_CityMonsterBoss_Tab element to its
        // Conf_CityMonsterBoss rows, and each row becomes one value object.
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_CityMonsterBoss_Tab>0>Conf_CityMonsterBoss");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            CityMonsterBossVO pVO = new CityMonsterBossVO();
            // Each field is parsed with no fallback, so a non-numeric cell throws and stops the
            // whole load. Life and atk are parsed as ulong, so negative values in them throw too.
            pVO.id = int.Parse(pNode.GetValue("citymonsterboss_id>0>_text"));
            pVO.monsterResID = int.Parse(pNode.GetValue("citymonsterboss_resid>0>_text"));
            pVO.life = ulong.Parse(pNode.GetValue("citymonsterboss_life>0>_text"));
            pVO.atk = ulong.Parse(pNode.GetValue("citymonsterboss_atk>0>_text"));
            pVO.awardSilver = int.Parse(pNode.GetValue("citymonsterboss_silver>0>_text"));
            pVO.awardOil = int.Parse(pNode.GetValue("citymonsterboss_oil>0>_text"));
            pVO.awardCash = int.Parse(pNode.GetValue("citymonsterboss_cash>0>_text"));
            pVO.skillPoint = int.Parse(pNode.GetValue("citymonsterboss_skillpoint>0>_text"));
            // These are pipe-separated lists, each read on its own, so nothing here checks that
            // the type lists and base lists have matching lengths.
            pVO.sourceTypeArr = SplitToIntList.split(pNode.GetValue("citymonsterboss_sourcetype>0>_text"), '|');
            pVO.sourceBaseArr = SplitToIntList.split(pNode.GetValue("citymonsterboss_sourcebase>0>_text"), '|');
            pVO.unitTypeArr = SplitToIntList.split(pNode.GetValue("citymonsterboss_unittype>0>_text"), '|');
            pVO.unitBaseArr = SplitToIntList.split(pNode.GetValue("citymonsterboss_unitbase>0>_text"), '|');

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Null for a layer that is not configured.
    /// </summary>
    public CityMonsterBossVO getMonsterBossByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }
}
