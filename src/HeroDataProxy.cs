/*
 * Reads conf/conf_hero_c.xml once, when the instance is first used, into two tables: heroes keyed
 * by hero id and level rows keyed by level. The instance property creates the object on first
 * access, and the constructor loads the file through SetSource. The two getters only look up these
 * tables. They handle a missing key in different ways: the level getter returns null and the hero
 * getter throws.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the heroes and the hero levels of conf/conf_hero_c.xml.
/// </summary>
public class HeroDataProxy
{
    private static HeroDataProxy _instance;

    /// <summary>
    /// Hero rows keyed by HeroVO.id.
    /// </summary>
    private Dictionary<int, HeroVO> m_pHeroDictionary;
    /// <summary>
    /// Level rows keyed by HeroDataVO.level.
    /// </summary>
    private Dictionary<int, HeroDataVO> m_pLevelDictionary;

    public HeroDataProxy()
    {
        SetSource();
    }

    public static HeroDataProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new HeroDataProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // Both tables are replaced before parsing, so calling SetSource again reloads the file
        // from scratch and drops the old rows.
        m_pHeroDictionary = new Dictionary<int, HeroVO>();
        m_pLevelDictionary = new Dictionary<int, HeroDataVO>();

        string strXML = TResources.loadText("conf/conf_hero_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);

        // Takes the Conf_Hero rows of the first Conf_Hero_Tab element.
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Hero_Tab>0>Conf_Hero");
        int nLength = pNodeList.Count;
        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            HeroVO pVO = new HeroVO();
            // int.Parse throws on a value that is not a number. That stops the load with the table
            // only partly filled.
            pVO.id = int.Parse(pNode.GetValue("hero_id>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("hero_name>0>_text"), pNode);
            pVO.nickName = LMForConf.combinLang(pNode.GetValue("hero_nickname>0>_text"), pNode);
            pVO.militaryRank = LMForConf.combinLang(pNode.GetValue("hero_rank>0>_text"), pNode);
            pVO.age = pNode.GetValue("hero_age>0>_text");
            pVO.hight = pNode.GetValue("hero_hight>0>_text");
            pVO.weight = pNode.GetValue("hero_weight>0>_text");
            pVO.skillNameAndValue = LMForConf.combinLang(pNode.GetValue("hero_skill>0>_text"), pNode);
            pVO.desc = LMForConf.combinLang(pNode.GetValue("hero_desc>0>_text"), pNode);
            pVO.skillType = int.Parse(pNode.GetValue("hero_skilltype>0>_text"));

            // A repeated hero id overwrites the earlier row.
            m_pHeroDictionary[pVO.id] = pVO;
        }

        // The level rows come from the same parsed root, under the same first table.
        pNodeList = pRootNode.GetNodeList("Conf_Hero_Tab>0>Conf_HeroLevel");
        nLength = pNodeList.Count;
        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            HeroDataVO pVO = new HeroDataVO();
            // All five level fields are parsed as int, so each must be a plain integer in the
            // file.
            pVO.level = int.Parse(pNode.GetValue("herolevel_level>0>_text"));
            pVO.needEXP = int.Parse(pNode.GetValue("herolevel_needexp>0>_text"));
            pVO.totalEXP = int.Parse(pNode.GetValue("herolevel_totalexp>0>_text"));
            pVO.skillFightpoint = int.Parse(pNode.GetValue("herolevel_fightpoint>0>_text"));
            pVO.skillWorkpoint = int.Parse(pNode.GetValue("herolevel_workpoint>0>_text"));

            // A repeated level overwrites the earlier row.
            m_pLevelDictionary[pVO.level] = pVO;
        }
    }

    /// <summary>
    /// Null for a level that is not configured.
    /// </summary>
    public HeroDataVO getHeroDataVOByHeroLevel(int nLevel)
    {
        // The key is checked first, so an unknown level returns null instead of raising
        // KeyNotFoundException.
        if (m_pLevelDictionary.ContainsKey(nLevel))
        {
            return m_pLevelDictionary[nLevel];
        }
        return null;
    }

    /// <summary>
    /// Throws for an unknown hero id; the hero screens read the result without a check.
    /// </summary>
    public HeroVO getHeroVOByid(int nID)
    {
        if (m_pHeroDictionary.ContainsKey(nID))
        {
            return m_pHeroDictionary[nID];
        }
        throw new System.Exception("无法找到英雄,ID : " + nID);
    }
}
