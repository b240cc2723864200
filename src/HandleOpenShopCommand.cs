using UnityEngine;

/// <summary>
/// Opens the shop screen; param is the view to return to (GameObject) or null.
/// CheckCashAndGoShop is the cash gate of paid actions.
/// </summary>
public class HandleOpenShopCommand : ACommand
{
    public override void excute(object param = null)
    {
        ShopView.Create().InitView(param as GameObject);
    }

    /// <summary>
    /// True when the player owns at least nCash. Otherwise the shop opens (returning to pPreView)
    /// and false is returned, so the caller sends nothing.
    /// </summary>
    public static bool CheckCashAndGoShop(int nCash, GameObject pPreView)
    {
        if (LoginService.Instance.loginInfo.home_user_data.base_info.cash >= nCash)
        {
            return true;
        }
        new HandleOpenShopCommand().excute(pPreView);
        return false;
    }
}
