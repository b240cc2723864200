using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of the quick buy: a shop offer (ShopItemVO: name and cash price) or an owned item
/// (PackItemVO: name and count); its "Button" uses the item (buying it first when needed): through
/// its QuickBuyItemView, or, as a row of another list (the hero's energy / experience quick buy,
/// which sets no view), on the player.
/// </summary>
public class QuickBuyItemRender : ARender
{
    public QuickBuyItemView view;

    private void Awake()
    {
        ViewBuildUtil.AddButton(transform, "Button", LM.getText("com@OK"), onClickRender);
    }

    private ItemVO itemVO
    {
        get
        {
            if (data is ShopItemVO)
            {
                return (data as ShopItemVO).pItemVO;
            }
            PackItemVO pack = data as PackItemVO;
            return pack != null ? pack.pItemVO : null;
        }
    }

    protected override void refreshView()
    {
        ItemVO item = itemVO;
        if (item == null)
        {
            return;
        }
        ViewBuildUtil.AddText(transform, "nameTxt", item.strName);
        if (data is ShopItemVO)
        {
            ViewBuildUtil.AddText(transform, "valueTxt", (data as ShopItemVO).nPrice.ToString("N0"));
        }
        else
        {
            ViewBuildUtil.AddText(transform, "valueTxt", "x " + (data as PackItemVO).nNum);
        }
    }

    public override void onClickRender()
    {
        ItemVO item = itemVO;
        if (item == null)
        {
            return;
        }
        int price = data is ShopItemVO ? (data as ShopItemVO).nPrice : 0;
        if (view != null)
        {
            view.useItem(item, price);
        }
        else if (QuickBuyItemView.canUse(item, price, transform.root.gameObject))
        {
            TInstanceWithEventDispatcher<PackService>.GetInstance.reqUseItem(new UseItemData(item, 1));
        }
    }
}
