/*
 * Loads every monster row from the config into a dictionary once, in the constructor that the
 * first access of instance runs. getMonsterVOByID then answers from memory and returns null for
 * ids not in the file. Text fields go through LMForConf.combinLang with their node; numbers go
 * through int.Parse or ulong.Parse. Calling SetSource again replaces the dictionary with a fresh
 * parse.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the monsters of conf/conf_monster_c.xml, keyed by monster id.
/// Loaded on first access (InitConfig touches it).
/// </summary>
public class MonsterProxy
{
    private static MonsterProxy _instance;

    private Dictionary<int, MonsterVO> m_pDictionary;

    public MonsterProxy()
    {
        SetSource();
    }

    public static MonsterProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MonsterProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // If a parse throws mid-load inside the constructor, _instance stays null, so the next
        // access tries the whole load again.
        m_pDictionary = new Dictionary<int, MonsterVO>();

        string strXML = TResources.loadText("conf/conf_monster_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Monster_Tab>0>Conf_Monster");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            MonsterVO pVO = new MonsterVO();
            pVO.id = int.Parse(pNode.GetValue("monster_id>0>_text"));
            pVO.resID = int.Parse(pNode.GetValue("monster_resid>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("monster_name>0>_text"), pNode);
            pVO.desc = LMForConf.combinLang(pNode.GetValue("monster_desc>0>_text"), pNode);
            pVO.level = int.Parse(pNode.GetValue("monster_level>0>_text"));
            // Life and attack are ulong, so values beyond int range load; a minus sign makes
            // ulong.Parse throw.
            pVO.hp = ulong.Parse(pNode.GetValue("monster_hp>0>_text"));
            pVO.atk = ulong.Parse(pNode.GetValue("monster_atk>0>_text"));
            pVO.needPower = int.Parse(pNode.GetValue("monster_needpower>0>_text"));
            pVO.dropItem = int.Parse(pNode.GetValue("monster_dropitem>0>_text"));
            pVO.dropMat = int.Parse(pNode.GetValue("monster_dropmat>0>_text"));
            // Icon names are split on '|' in file order, e.g. a|b|c gives three entries.
            pVO.awardIcons = new List<string>(pNode.GetValue("monster_awardicons>0>_text").Split('|'));
            pVO.suggestion = LMForConf.combinLang(pNode.GetValue("monster_suggestion>0>_text"), pNode);
            pVO.difficulty = LMForConf.combinLang(pNode.GetValue("monster_difficulty>0>_text"), pNode);
            pVO.suggestTroopNum = int.Parse(pNode.GetValue("monster_suggesttroopnum>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public MonsterVO getMonsterVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        // Callers must check for null; no exception is thrown here.
        return null;
    }
}
