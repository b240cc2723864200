using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

/// <summary>
/// Quick buy: the shop offers and owned items for a resource (QuickBuyData.nResourceID) or for
/// speeding up a timer (QuickBuyData.pProgressInfo), one QuickBuyItemRender row each under
/// "LayOut/Panel/Mask/List", sorted as ShopConfProxy sorts them. For a timer, "LayOut/Panel/CashBtn"
/// finishes it at once for cash (NeedCashCalculator.getTimeCost of the time left).
/// </summary>
public class QuickBuyItemView : MonoBehaviour
{
    /// <summary>
    /// Item function of the speed-up items (ItemVO.nItemFunc).
    /// </summary>
    public const int FUNC_SPEED_UP = 21;

    public QuickBuyData pQuickBuyData;

    public static QuickBuyItemView Create(QuickBuyData pData)
    {
        QuickBuyItemView view = ViewBuildUtil.CreateView<QuickBuyItemView>("QuickBuyItemView");
        view.pQuickBuyData = pData;
        view.GetComponent<PreView>().preView = pData.pPreView;
        ViewBuildUtil.AddButton(view.transform, "LayOut/closeBtn", LM.getText("com@cancelLabel"), view.close);
        if (pData.pProgressInfo != null)
        {
            ViewBuildUtil.AddButton(view.transform, "LayOut/Panel/CashBtn", string.Empty, view.finishWithCash);
        }
        view.refreshView();
        TInstanceWithEventDispatcher<PackService>.GetInstance.AddEventListener(PackService.ON_USER_PACK_CHANGE, view.onChange);
        ProgressService.instance.addEventListener(ProgressService.ON_PROGRESS_UPDATE, view.onChange);
        return view;
    }

    /// <summary>
    /// The offers and owned items listed.
    /// </summary>
    public List<object> GetItems()
    {
        if (pQuickBuyData.pProgressInfo != null)
        {
            return ShopConfProxy.GetInstance.GetALLQuickBuyItemVOByFuncID(FUNC_SPEED_UP);
        }
        return ShopConfProxy.GetInstance.GetALLQuickBuyItemVOByResID(pQuickBuyData.nResourceID);
    }

    /// <summary>
    /// Cash to finish the timer now.
    /// </summary>
    public int finishPrice
    {
        get
        {
            return pQuickBuyData.pProgressInfo == null ? 0 : NeedCashCalculator.getTimeCost(ProgressUpdateManager.getLeftTime(pQuickBuyData.pProgressInfo));
        }
    }

    private void onChange(TEvent e)
    {
        ProgressInfo progress = pQuickBuyData.pProgressInfo;
        if (progress != null)
        {
            ProgressInfo current = ProgressService.instance.getProgressInfoByInstID(progress.progress_inst);
            // The timer is over: nothing left to speed up.
            if (current == null || ProgressUpdateManager.getLeftTime(current) <= 0)
            {
                close();
                return;
            }
            pQuickBuyData.pProgressInfo = current;
        }
        refreshView();
    }

    private void refreshView()
    {
        Transform list = ViewBuildUtil.GetOrAddChild(transform, "LayOut/Panel/Mask/List").transform;
        foreach (Transform row in list)
        {
            Destroy(row.gameObject);
        }
        foreach (object item in GetItems())
        {
            GameObject rowObject = new GameObject("QuickBuyItemRender(Clone)");
            rowObject.transform.SetParent(list, false);
            QuickBuyItemRender render = rowObject.AddComponent<QuickBuyItemRender>();
            render.view = this;
            render.data = item;
        }
        if (pQuickBuyData.pProgressInfo != null)
        {
            this.GetTText("LayOut/Panel/CashBtn/Text").text = finishPrice.ToString("N0");
        }
    }

    /// <summary>
    /// Uses (buying it first when the player has none) one of an item on what the quick buy is for.
    /// </summary>
    public void useItem(ItemVO item, int price)
    {
        if (!canUse(item, price, gameObject))
        {
            return;
        }
        if (pQuickBuyData.pProgressInfo != null)
        {
            ProgressService.instance.reqSpeedUp(pQuickBuyData.pProgressInfo.progress_inst, item.nID, 1);
        }
        else
        {
            TInstanceWithEventDispatcher<PackService>.GetInstance.reqUseItem(new UseItemData(item, 1));
        }
    }

    /// <summary>
    /// True when the player owns the item or has the cash (price) to buy it; otherwise the shop
    /// opens, returning to pPreView.
    /// </summary>
    public static bool canUse(ItemVO item, int price, GameObject pPreView)
    {
        return TInstanceWithEventDispatcher<PackService>.GetInstance.GetItemNum(item.nID) > 0 || HandleOpenShopCommand.CheckCashAndGoShop(price, pPreView);
    }

    public void finishWithCash()
    {
        if (pQuickBuyData.pProgressInfo == null || !HandleOpenShopCommand.CheckCashAndGoShop(finishPrice, gameObject))
        {
            return;
        }
        ProgressService.instance.reqSpeedUp(pQuickBuyData.pProgressInfo.progress_inst, 0, 0);
    }

    public void close()
    {
        ViewBuildUtil.CloseView(gameObject);
    }

    void OnDestroy()
    {
        if (TInstanceWithEventDispatcher<PackService>.HasInstance)
        {
            TInstanceWithEventDispatcher<PackService>.GetInstance.RemoveEventListener(PackService.ON_USER_PACK_CHANGE, onChange);
        }
        if (ProgressService.hasInstance())
        {
            ProgressService.instance.removeEventListener(ProgressService.ON_PROGRESS_UPDATE, onChange);
        }
    }
}
