/*
 * Parses the animation config once, in the constructor that the first access of instance runs.
 * Each MonsterAniVO row gives the columns, rows, frame count and duration of the idle, attack and
 * die sheets. Lookups go through getAniVOByResID, which throws instead of returning null.
 * SetSource is public and rebuilds the dictionary from scratch when called again.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the sprite-sheet grids of the monster animations
/// (conf/conf_monsterani_c.xml), keyed by monster res id. Durations are in milliseconds.
/// </summary>
public class MonsterAniProxy
{
    private static MonsterAniProxy _instance;

    private Dictionary<int, MonsterAniVO> m_pDictionary;

    public MonsterAniProxy()
    {
        SetSource();
    }

    public static MonsterAniProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MonsterAniProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        // A fresh dictionary on each call, so a reload drops ids that are no longer in the file.
        m_pDictionary = new Dictionary<int, MonsterAniVO>();

        string strXML = TResources.loadText("conf/conf_monsterani_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_MonsterAni_Tab>0>Conf_MonsterAni");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            MonsterAniVO pVO = new MonsterAniVO();
            // A field that does not parse as an int throws out of SetSource, leaving only the rows
            // read so far. In the constructor this leaves _instance null, so the next access
            // retries the whole load.
            pVO.resID = int.Parse(pNode.GetValue("monsterani_resid>0>_text"));
            pVO.numW_idel = int.Parse(pNode.GetValue("monsterani_idel_numw>0>_text"));
            pVO.numH_idel = int.Parse(pNode.GetValue("monsterani_idel_numh>0>_text"));
            pVO.totalNum_idel = int.Parse(pNode.GetValue("monsterani_idel_totalnum>0>_text"));
            pVO.duration_idel = int.Parse(pNode.GetValue("monsterani_idel_duration>0>_text"));
            pVO.numW_atk = int.Parse(pNode.GetValue("monsterani_atk_numw>0>_text"));
            pVO.numH_atk = int.Parse(pNode.GetValue("monsterani_atk_numh>0>_text"));
            pVO.totalNum_atk = int.Parse(pNode.GetValue("monsterani_atk_totalnum>0>_text"));
            pVO.duration_atk = int.Parse(pNode.GetValue("monsterani_atk_duration>0>_text"));
            pVO.numW_die = int.Parse(pNode.GetValue("monsterani_die_numw>0>_text"));
            pVO.numH_die = int.Parse(pNode.GetValue("monsterani_die_numh>0>_text"));
            pVO.totalNum_die = int.Parse(pNode.GetValue("monsterani_die_totalnum>0>_text"));
            pVO.duration_die = int.Parse(pNode.GetValue("monsterani_die_duration>0>_text"));

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.resID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown res id; the animation reads the grid without a check.
    /// </summary>
    public MonsterAniVO getAniVOByResID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        // Callers that may pass an unknown id must catch this; there is no null return.
        throw new System.Exception("无法找到怪物动画,ID : " + nID);
    }
}
