/// <summary>
/// One line of a purchase gift: what kind of thing (nType, one of the eGiftType_* values), which one
/// (nID in that kind's table) and how many.
/// </summary>
public class GiftVO
{
    public const int eGiftType_Item = 1;
    public const int eGiftType_Equipment = 2;
    public const int eGiftType_ForgeCore = 3;
    public const int eGiftType_ForgePart = 4;
    public const int eGiftType_ForgeJewel = 5;
    public const int eGiftType_ForgeMaterial = 6;
    public const int eGiftType_AllianceGift = 7;

    public int nType;
    public int nID;
    public int nCount;
}
