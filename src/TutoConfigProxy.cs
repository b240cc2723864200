using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the tutorial steps of conf/conf_tuto_c.xml, keyed by step id.
/// The main tutorial is the chain that starts at the lowest step id; the player has finished it
/// once the step saved on the server (base_info.step) reaches the last step of that chain.
/// </summary>
public class TutoConfigProxy
{
    private static TutoConfigProxy _instance;

    private Dictionary<int, TutoVO> m_pDictionary;

    /// <summary>
    /// Last step of the main tutorial chain.
    /// </summary>
    private int m_nLastMainStepID;

    public TutoConfigProxy()
    {
        SetSource();
    }

    public static TutoConfigProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TutoConfigProxy();
            }
            return _instance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, TutoVO>();

        string strXML = TResources.loadText("conf/conf_tuto_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_Tuto_Tab>0>Conf_Tuto");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            TutoVO pVO = new TutoVO();
            pVO.id = int.Parse(pNode.GetValue("tuto_id>0>_text"));
            pVO.nextID = int.Parse(pNode.GetValue("tuto_next>0>_text"));
            pVO.desc = LMForConf.combinLang(pNode.GetValue("tuto_desc>0>_text"), pNode);
            pVO.needInfoView = int.Parse(pNode.GetValue("tuto_infoview>0>_text")) == 1;
            pVO.needClickInfoView = int.Parse(pNode.GetValue("tuto_clickinfoview>0>_text")) == 1;
            pVO.needHighLightSomething = int.Parse(pNode.GetValue("tuto_highlight>0>_text")) == 1;
            pVO.needZoomInCam = int.Parse(pNode.GetValue("tuto_zoomincam>0>_text")) == 1;

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.id] = pVO;
        }

        // Follows the main chain from its first (lowest) step to the step with no successor.
        int nStepID = int.MaxValue;
        foreach (int nID in m_pDictionary.Keys)
        {
            nStepID = System.Math.Min(nStepID, nID);
        }
        m_nLastMainStepID = nStepID;
        while (m_pDictionary.ContainsKey(nStepID))
        {
            m_nLastMainStepID = nStepID;
            nStepID = m_pDictionary[nStepID].nextID;
        }
    }

    /// <summary>
    /// Null for a step that is not configured.
    /// </summary>
    public TutoVO getTutoVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        return null;
    }

    /// <summary>
    /// False before login.
    /// </summary>
    public bool isCompleteTuto
    {
        get
        {
            if (LoginService.Instance.loginInfo == null)
            {
                return false;
            }
            return LoginService.Instance.loginInfo.home_user_data.base_info.step >= m_nLastMainStepID;
        }
    }
}
