/// <summary>
/// Goods row of the member gift screen (AllianceMemberGiftView); data is a ShopItemVO. A click
/// gives it to the member held by AllianceMemberGiftSession.
/// </summary>
public class AllianceMemberGiftRender : ARender
{
    protected override void refreshView()
    {
        ShopItemVO pShopItemVO = this.data as ShopItemVO;
        this.GetTText("Text_Name").text = pShopItemVO.pItemVO.strName;
        this.GetTText("Text_Price").text = pShopItemVO.nPrice.ToString("N0");
    }

    public override void onClickRender()
    {
        AllianceMemberService.GetInstance.SendGift(AllianceMemberGiftSession.GetInstance.pDBUnionUser, this.data as ShopItemVO);
    }
}
