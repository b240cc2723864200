using System.Collections.Generic;
using XmlParser;

/// <summary>
/// Purchase gifts of conf/conf_purchasegift_c.xml, keyed by gift id (ProductVO.nGiftID). Loaded when
/// the singleton is created. Each gift is written "type_id_count|type_id_count|...", type being a
/// GiftVO.eGiftType_* value.
/// </summary>
public class PurchaseGiftConfProxy : TInstance<PurchaseGiftConfProxy>
{
    private Dictionary<int, PurchaseGiftVO> m_pDictionary;

    public PurchaseGiftConfProxy()
    {
        SetSource();
    }

    public void SetSource()
    {
        m_pDictionary = new Dictionary<int, PurchaseGiftVO>();

        string strXML = TResources.loadText("conf/conf_purchasegift_c", "xml");
        XMLParser pXMLParser = new XMLParser();
        XMLNode pRootNode = pXMLParser.Parse(strXML);
        XMLNodeList pNodeList = pRootNode.GetNodeList("Conf_PurchaseGift_Tab>0>Conf_PurchaseGift");
        int nLength = pNodeList.Count;

        for (int i = 0; i < nLength; i++)
        {
            XMLNode pNode = pNodeList[i] as XMLNode;

            PurchaseGiftVO pVO = new PurchaseGiftVO();
            pVO.nID = int.Parse(pNode.GetValue("purchasegift_id>0>_text"));
            pVO.pGiftVOList = new List<GiftVO>();
            string strGifts = pNode.GetValue("purchasegift_gifts>0>_text");
            if (!string.IsNullOrEmpty(strGifts.Trim()))
            {
                foreach (string strGift in strGifts.Split('|'))
                {
                    string[] pParts = strGift.Split('_');
                    GiftVO pGiftVO = new GiftVO();
                    pGiftVO.nType = int.Parse(pParts[0]);
                    pGiftVO.nID = int.Parse(pParts[1]);
                    pGiftVO.nCount = int.Parse(pParts[2]);
                    pVO.pGiftVOList.Add(pGiftVO);
                }
            }

            m_pDictionary[pVO.nID] = pVO;
        }
    }

    /// <summary>
    /// Throws for an unknown gift id; the shop reads the list without a check.
    /// </summary>
    public PurchaseGiftVO GetPurchaseGiftVOByID(int nID)
    {
        if (m_pDictionary.ContainsKey(nID))
        {
            return m_pDictionary[nID];
        }
        throw new System.Exception("无法找到购买礼包,ID : " + nID);
    }
}
