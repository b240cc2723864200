/*
 * Reads every Conf_BattleUnit row of the battle unit XML into one dictionary keyed by unit id when
 * the singleton is first built. It then returns single units by id, or id-sorted lists of the
 * defence-system and missile types, all from that same dictionary, which only SetSource replaces.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the battle units of conf/conf_battleunit_c.xml, keyed by unit
/// (soldier type) id. Loaded on first access (InitConfig touches it). Unit type 4 is a defence-system
/// unit and type 5 a tactics missile; types 1 to 3 are troops.
/// </summary>
public class BattleUnitProxy
{
    private const int DEFENCE_UNIT_TYPE = 4;
    private const int TACTICS_UNIT_TYPE = 5;

    private static BattleUnitProxy _instance;

    private Dictionary<int, BattleUnitVO> m_pDictionary;

    public BattleUnitProxy()
    {
        SetSource();
    }

    public static BattleUnitProxy instance
    {
        get
        {
            // If the constructor throws, for example on a bad number in the XML, _instance stays
            // null and the next access retries the whole load.
            if (_instance == null)
            {
                _instance = new BattleUnitProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, BattleUnitVO>();

        string strXML = TResources.loadText("conf/conf_battleunit_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_BattleUnit_Tab>0>Conf_BattleUnit");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            BattleUnitVO pVO = new BattleUnitVO();
            // Each numeric field goes through int.Parse or ulong.Parse, which throw on text that
            // is not a number, so the load ends at that row.
            pVO.id = int.Parse(pNode.GetValue("unit_id>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("unit_name>0>_text"), pNode);
            pVO.desc = LMForConf.combinLang(pNode.GetValue("unit_desc>0>_text"), pNode);
            pVO.resid = int.Parse(pNode.GetValue("unit_resid>0>_text"));
            pVO.type = int.Parse(pNode.GetValue("unit_type>0>_text"));
            pVO.rank = int.Parse(pNode.GetValue("unit_rank>0>_text"));
            pVO.damage = int.Parse(pNode.GetValue("unit_damage>0>_text"));
            pVO.defence = int.Parse(pNode.GetValue("unit_defence>0>_text"));
            pVO.hp = int.Parse(pNode.GetValue("unit_hp>0>_text"));
            pVO.speed = int.Parse(pNode.GetValue("unit_speed>0>_text"));
            pVO.moveSpeed = int.Parse(pNode.GetValue("unit_movespeed>0>_text"));
            pVO.exp = int.Parse(pNode.GetValue("unit_exp>0>_text"));
            pVO.power = int.Parse(pNode.GetValue("unit_power>0>_text"));
            pVO.transportCapacity = int.Parse(pNode.GetValue("unit_transport>0>_text"));
            pVO.resourceCost = int.Parse(pNode.GetValue("unit_rescost>0>_text"));
            pVO.buildtime = ulong.Parse(pNode.GetValue("unit_buildtime>0>_text"));
            // List fields are '|'-separated. For example, a build cost of 100|50|0|0|0 gives one
            // amount per resource, and the cost code reads it at index resource id minus one.
            pVO.buildResCostList = SplitToIntList.splitToUlong(pNode.GetValue("unit_buildres>0>_text"), '|');
            pVO.restraintList = SplitToIntList.split(pNode.GetValue("unit_restraint>0>_text"), '|');
            pVO.restrainedList = SplitToIntList.split(pNode.GetValue("unit_restrained>0>_text"), '|');
            pVO.dependList = SplitToIntList.split(pNode.GetValue("unit_depend>0>_text"), '|');
            pVO.timeReducingFuncList = SplitToIntList.split(pNode.GetValue("unit_timefunc>0>_text"), '|');
            pVO.resourceReducingFuncList = SplitToIntList.split(pNode.GetValue("unit_resfunc>0>_text"), '|');
            pVO.showTechFuncList = SplitToIntList.split(pNode.GetValue("unit_showtech>0>_text"), '|');

            // The indexer overwrites, so a repeated unit_id keeps the last row read.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Null for an unknown unit id.
    /// </summary>
    public BattleUnitVO getUnitVOByID(int nID)
    {
        // An unknown id gives null instead of throwing, so callers must check the result.
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }

    /// <summary>
    /// The units the defence system builds, in id order.
    /// </summary>
    public List<BattleUnitVO> GetDefenceSystemUnitVOs()
    {
        return GetUnitVOsByType(DEFENCE_UNIT_TYPE);
    }

    /// <summary>
    /// The tactics missiles, in id order.
    /// </summary>
    public List<BattleUnitVO> GetTacticsUnitVOs()
    {
        return GetUnitVOsByType(TACTICS_UNIT_TYPE);
    }

    private List<BattleUnitVO> GetUnitVOsByType(int nType)
    {
        List<BattleUnitVO> pList = new List<BattleUnitVO>();
        // Dictionary order is not defined, so the matches are sorted by id after filtering. Each
        // call returns a new list that the caller may change.
        foreach (KeyValuePair<int, BattleUnitVO> pair in m_pDictionary)
        {
            if (pair.Value.type == nType)
            {
                pList.Add(pair.Value);
            }
        }
        pList.Sort((BattleUnitVO p1, BattleUnitVO p2) => p1.id.CompareTo(p2.id));
        return pList;
    }
}
