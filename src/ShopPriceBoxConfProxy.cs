using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the purchase-points reward boxes of conf/conf_shoppricebox_c.xml:
/// time-limited boxes (active points) and the always-running box (continued points).
/// </summary>
public class ShopPriceBoxConfProxy
{
    private static ShopPriceBoxConfProxy m_pInstance;

    private Dictionary<int, ShopPriceBoxVO> m_pDictionary;

    public ShopPriceBoxConfProxy()
    {
        SetSource();
    }

    public static ShopPriceBoxConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new ShopPriceBoxConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, ShopPriceBoxVO>();

        string strXML = TResources.loadText("conf/conf_shoppricebox_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ShopPriceBox_Tab>0>Conf_ShopPriceBox");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ShopPriceBoxVO pVO = new ShopPriceBoxVO();
            pVO.nID = int.Parse(pNode.GetValue("shoppricebox_id>0>_text"));
            pVO.uBeginTime = int.Parse(pNode.GetValue("shoppricebox_begintime>0>_text"));
            pVO.uEndTime = int.Parse(pNode.GetValue("shoppricebox_endtime>0>_text"));
            pVO.pLevelSubsectionList = SplitToIntList.split(pNode.GetValue("shoppricebox_levels>0>_text"), '|');

            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// The time-limited box running now (begin &lt;= server time &lt; end); null when none runs.
    /// </summary>
    public ShopPriceBoxVO GetActiveShopPriceBoxVO()
    {
        int nNow = LoginService.Instance.serverTime;
        foreach (KeyValuePair<int, ShopPriceBoxVO> pair in m_pDictionary)
        {
            ShopPriceBoxVO pVO = pair.Value;
            if (pVO.uBeginTime != 0 && pVO.uEndTime != 0 && pVO.uBeginTime <= nNow && nNow < pVO.uEndTime)
            {
                return pVO;
            }
        }
        return null;
    }

    /// <summary>
    /// The box without times; null when none is configured.
    /// </summary>
    public ShopPriceBoxVO GetContinueShopPriceBoxVO()
    {
        foreach (KeyValuePair<int, ShopPriceBoxVO> pair in m_pDictionary)
        {
            if (pair.Value.uBeginTime == 0 && pair.Value.uEndTime == 0)
            {
                return pair.Value;
            }
        }
        return null;
    }
}
