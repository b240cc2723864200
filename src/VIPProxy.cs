/*
 * Reads the premium level table from conf/conf_vip_c.xml on first access to instance, into a
 * dictionary keyed by vip_level. getVIPVOByLevel looks one level up, and
 * getCanGetAwardScoreMinLevel scans every row for the lowest level that has an award perk. Each
 * row becomes one VIPVO whose perk texts pass through LMForConf.combinLang together with the row
 * node.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the premium (VIP) levels of conf/conf_vip_c.xml, keyed by
/// level.
/// </summary>
public class VIPProxy
{
    private static VIPProxy _instance;

    private Dictionary<int, VIPVO> m_pDictionary;

    /// <summary>
    /// The constructor parses the file itself, so every new VIPProxy reads the config again, not
    /// only the one behind instance.
    /// </summary>
    public VIPProxy()
    {
        SetSource();
    }

    public static VIPProxy instance
    {
        get
        {
            // No lock guards this check; the first read builds the table and later reads reuse it.
            if (_instance == null)
            {
                _instance = new VIPProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // Replaced, not cleared, so calling SetSource again reloads the whole table.
        m_pDictionary = new Dictionary<int, VIPVO>();

        string strXML = TResources.loadText("conf/conf_vip_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        // Each node under this path is one level row.
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Vip_Tab>0>Conf_Vip");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            VIPVO pVO = new VIPVO();
            // int.Parse throws when the level text is not a whole number, which stops the whole
            // load.
            pVO.level = int.Parse(pNode.GetValue("vip_level>0>_text"));
            // Each perk goes through LMForConf.combinLang with its row node; VIPVO treats an empty
            // result as the level lacking that perk.
            pVO.strFreebuildtime = LMForConf.combinLang(pNode.GetValue("vip_freebuildtime>0>_text"), pNode);
            pVO.strResgrowup = LMForConf.combinLang(pNode.GetValue("vip_resgrowup>0>_text"), pNode);
            pVO.strshowVIPInchat = LMForConf.combinLang(pNode.GetValue("vip_showvipinchat>0>_text"), pNode);
            pVO.strVipmission = LMForConf.combinLang(pNode.GetValue("vip_vipmission>0>_text"), pNode);
            pVO.strDailymission = LMForConf.combinLang(pNode.GetValue("vip_dailymission>0>_text"), pNode);
            pVO.strAlliancemission = LMForConf.combinLang(pNode.GetValue("vip_alliancemission>0>_text"), pNode);
            pVO.strMarchspeed = LMForConf.combinLang(pNode.GetValue("vip_marchspeed>0>_text"), pNode);
            pVO.strForgespeed = LMForConf.combinLang(pNode.GetValue("vip_forgespeed>0>_text"), pNode);
            pVO.strAutodaily = LMForConf.combinLang(pNode.GetValue("vip_autodaily>0>_text"), pNode);
            pVO.strAutoalliance = LMForConf.combinLang(pNode.GetValue("vip_autoalliance>0>_text"), pNode);
            pVO.strVipaward = LMForConf.combinLang(pNode.GetValue("vip_vipaward>0>_text"), pNode);
            pVO.strArmydam = LMForConf.combinLang(pNode.GetValue("vip_armydam>0>_text"), pNode);
            pVO.strAttack = LMForConf.combinLang(pNode.GetValue("vip_attack>0>_text"), pNode);
            pVO.strDefence = LMForConf.combinLang(pNode.GetValue("vip_defence>0>_text"), pNode);
            pVO.strMaxhp = LMForConf.combinLang(pNode.GetValue("vip_maxhp>0>_text"), pNode);
            pVO.strArmycap = LMForConf.combinLang(pNode.GetValue("vip_armycap>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.level] = pVO;
        }
    }

    /// <summary>
    /// Null for a level that is not configured.
    /// </summary>
    public VIPVO getVIPVOByLevel(int nLevel)
    {
        if (m_pDictionary.ContainsKey(nLevel))
        {
            return m_pDictionary[nLevel];
        }
        return null;
    }

    /// <summary>
    /// Lowest level whose perks include the premium award (strVipaward not empty); below it the
    /// premium mission score cannot be claimed. int.MaxValue when no level has it.
    /// </summary>
    public int getCanGetAwardScoreMinLevel()
    {
        // Starts at int.MaxValue, so any level found is lower. The dictionary's order is not
        // fixed, so every row is compared: with award text only at levels 3 and 5, the result is
        // 3.
        int nMinLevel = int.MaxValue;
        foreach (KeyValuePair<int, VIPVO> pair in m_pDictionary)
        {
            if (pair.Value.strVipaward != string.Empty && pair.Key < nMinLevel)
            {
                nMinLevel = pair.Key;
            }
        }
        return nMinLevel;
    }
}
