using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the hero skills of conf/conf_heroskilltree_c.xml, keyed by
/// skill id, in the tech row form.
/// </summary>
public class HeroSkillTreeConfProxy
{
    private static HeroSkillTreeConfProxy _instance;

    private Dictionary<int, TecAdvancedVO> m_pDictionary;

    public HeroSkillTreeConfProxy()
    {
        SetSource();
    }

    public static HeroSkillTreeConfProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new HeroSkillTreeConfProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, TecAdvancedVO>();

        string strXML = TResources.loadText("conf/conf_heroskilltree_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_HeroSkillTree_Tab>0>Conf_HeroSkillTree");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            TecAdvancedVO pVO = new TecAdvancedVO();
            pVO.id = int.Parse(pNode.GetValue("heroskilltree_id>0>_text"));
            pVO.level = int.Parse(pNode.GetValue("heroskilltree_level>0>_text"));
            pVO.name = LMForConf.combinLang(pNode.GetValue("heroskilltree_name>0>_text"), pNode);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public TecAdvancedVO getTecAdvancedVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到英雄技能,ID : " + nID);
    }
}
