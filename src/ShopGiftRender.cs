/*
 * Renders one gift entry with an icon, a name and a count. The gift's type picks which config
 * proxy to query with the gift's id, and the record found there supplies the icon path and the
 * name. Data that is not a GiftVO, or a type outside the handled cases, destroys the render.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopGiftRender : ARender
{
    private Image m_pIconImage;
    private Text m_pNameText;
    private Text m_pNumText;

    void Awake()
    {
        m_pIconImage = this.GetTImage("Image_Icon");
        m_pNameText = this.GetTText("Text_Name");
        m_pNumText = this.GetTText("Text_Number");
    }

    protected override void refreshView()
    {
        // Anything other than a GiftVO, including null data, removes the entry.
        GiftVO pGiftVO = this.data as GiftVO;
        if (pGiftVO == null)
        {
            Destroy(gameObject);
            return;
        }

        string strIcon = string.Empty;
        string strName = string.Empty;

        // Each case reads strIcon and strName straight from a config record keyed by nID, so each
        // id must exist in the table for its type.
        switch (pGiftVO.nType)
        {
            case GiftVO.eGiftType_Equipment:
                EquipmentVO pEquipmentVO = EquipmentProxy.GetInstance.GetEquipmentVOByID(pGiftVO.nID);
                strIcon = pEquipmentVO.strIcon;
                strName = pEquipmentVO.strName;
                break;
            case GiftVO.eGiftType_ForgeCore:
                ForgeCoreVO pForgeCoreVO = ForgeCoreConfProxy.GetInstance.GetForgeCoreVOByID(pGiftVO.nID);
                strIcon = pForgeCoreVO.strIcon;
                strName = pForgeCoreVO.strName;
                break;
            case GiftVO.eGiftType_ForgePart:
                ForgePartVO pForgePartVO = ForgePartConfProxy.GetInstance.GetForgePartVOByID(pGiftVO.nID);
                strIcon = pForgePartVO.strIcon;
                strName = pForgePartVO.strName;
                break;
            case GiftVO.eGiftType_ForgeJewel:
                ForgeJewelVO pForgeJewelVO = ForgeJewelConfProxy.GetInstance.GetForgeJewelVOByID(pGiftVO.nID);
                strIcon = pForgeJewelVO.strIcon;
                strName = pForgeJewelVO.strName;
                break;
            case GiftVO.eGiftType_ForgeMaterial:
                ForgeMaterialVO pForgeMaterialVO = ForgeMaterialConfProxy.GetInstance.GetForgeMaterialVOByID(pGiftVO.nID);
                strIcon = pForgeMaterialVO.strIcon;
                strName = pForgeMaterialVO.strName;
                break;
            case GiftVO.eGiftType_AllianceGift:
                AllianceGiftVO pAllianceGiftVO = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID(pGiftVO.nID);
                strIcon = pAllianceGiftVO.strIcon;
                strName = pAllianceGiftVO.strName;
                break;
            case GiftVO.eGiftType_Item:
                ItemVO pItemVO = ItemConfProxy.GetInstance.GetItemVOByID(pGiftVO.nID);
                strIcon = pItemVO.strIcon;
                strName = pItemVO.strName;
                break;
            default:
                Destroy(gameObject);
                break;
        }

        m_pIconImage.sprite = TResources.loadSprite(strIcon, "png");
        m_pNameText.text = strName;
        // nCount is shown without digit grouping, so 1500 appears as "1500".
        m_pNumText.text = pGiftVO.nCount.ToString();
    }
}
