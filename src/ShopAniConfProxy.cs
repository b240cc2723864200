/*
 * Reads every Conf_ShopAni row of the shop animation XML into ShopAniVO objects once, when
 * GetInstance is first read, and serves them by id. Parsing runs in the constructor through
 * SetSource, so a malformed number in any row throws from that first GetInstance call and leaves
 * the instance unset.
 */
using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Lazily created singleton holding the shop animations of conf/conf_shopani_c.xml, keyed by
/// animation id.
/// </summary>
public class ShopAniConfProxy
{
    private static ShopAniConfProxy m_pInstance;

    private Dictionary<int, ShopAniVO> m_pDictionary;

    public ShopAniConfProxy()
    {
        SetSource();
    }

    public static ShopAniConfProxy GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                m_pInstance = new ShopAniConfProxy();
            }
            return m_pInstance;
        }
    }

    public void SetSource()
    {
        // A new dictionary on each call, so calling SetSource again reloads the table rather than
        // merging into the old one.
        m_pDictionary = new Dictionary<int, ShopAniVO>();

        string strXML = TResources.loadText("conf/conf_shopani_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_ShopAni_Tab>0>Conf_ShopAni");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            ShopAniVO pVO = new ShopAniVO();
            pVO.nID = int.Parse(pNode.GetValue("shopani_id>0>_text"));
            // The stored path starts with SourceConfig.SHOP_ANI_PATH, followed by the row's
            // resource id.
            pVO.strPath = SourceConfig.SHOP_ANI_PATH + pNode.GetValue("shopani_resid>0>_text");
            pVO.nNumW = int.Parse(pNode.GetValue("shopani_numw>0>_text"));
            pVO.nNumH = int.Parse(pNode.GetValue("shopani_numh>0>_text"));
            pVO.nTotalNum = int.Parse(pNode.GetValue("shopani_totalnum>0>_text"));
            // The invariant culture reads "0.5" as one half even where the device locale uses a
            // comma as its decimal separator.
            pVO.nDuration = float.Parse(pNode.GetValue("shopani_duration>0>_text"), System.Globalization.CultureInfo.InvariantCulture);

            // A repeated id overwrites the earlier row.
            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown id; callers read the result without a check.
    /// </summary>
    public ShopAniVO GetShopAniVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到商城动画,ID : " + nID);
    }
}
