using data;

/// <summary>
/// Display data of one award (data.AwardInfo): its localised name, its icon path and the
/// "name xN" text. Items, equipment and forge goods take their name from their config table;
/// every other award type (resources, source recovery) is a resource: id is the resource id.
/// </summary>
public class AwardVO
{
    private AwardInfo m_pAwardInfo;

    public string name;

    public string icon;

    public AwardVO(AwardInfo pInfo)
    {
        m_pAwardInfo = pInfo;
        int nID = pInfo.id;
        switch (pInfo.type)
        {
            case AwardType.AWARD_ITEM:
                name = TInstance<ItemConfProxy>.GetInstance.GetItemVOByID(nID).strName;
                icon = "icon/item/" + nID;
                break;
            case AwardType.AWARD_ARTICLE:
                name = EquipmentProxy.GetInstance.GetEquipmentVOByID(nID).strName;
                icon = "icon/equipment/" + nID;
                break;
            case AwardType.AWARD_COREPARTS:
                name = ForgeCoreConfProxy.GetInstance.GetForgeCoreVOByID(nID).strName;
                icon = "icon/forge/core/" + nID;
                break;
            case AwardType.AWARD_PARTS:
                name = ForgePartConfProxy.GetInstance.GetForgePartVOByID(nID).strName;
                icon = "icon/forge/part/" + nID;
                break;
            case AwardType.AWARD_MATERIAL:
                name = ForgeMaterialConfProxy.GetInstance.GetForgeMaterialVOByID(nID).strName;
                icon = "icon/forge/material/" + nID;
                break;
            case AwardType.AWARD_GEM:
                name = ForgeJewelConfProxy.GetInstance.GetForgeJewelVOByID(nID).strName;
                icon = "icon/forge/jewel/" + nID;
                break;
            default:
                name = UserResourceUtil.GetResourceName(nID);
                icon = "icon/resource/" + nID;
                break;
        }
    }

    /// <summary>
    /// "name xN", e.g. "Food x500".
    /// </summary>
    public string awardDesc
    {
        get { return name + " x" + m_pAwardInfo.param; }
    }
}
