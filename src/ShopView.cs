/*
 * Main shop screen: shows the user's cash and fills a ShopVList with the available products.
 * InitView stores the previous view and sets a flag; Update then calls RefreshView, which shows a
 * loading message and requests the product list. OnComplete or OnFail removes both listeners, then
 * either fills the list or shows a no-product message, or shows an alert that closes the screen.
 * Any purchase success or failure sets the flag again, so the list is reloaded.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class ShopView : MonoBehaviour
{
    private ShopVList m_pShopVList;
    private Text m_pCashText;
    private Text m_pMessageText;
    /// <summary>
    /// Set by InitView and by purchase events; Update clears it through RefreshView, so several
    /// events in one frame cause a single reload.
    /// </summary>
    private bool m_bInvalidate;

    public static ShopView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/shop/ShopView");
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;
        return pGameObject.GetComponent<ShopView>();
    }

    public void InitView(GameObject pPreView = null)
    {
        transform.GetComponent<PreView>().preView = pPreView;
        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pCashText = this.GetTText("ViewTopUI/ChargeBtn/Text");
        m_pMessageText = this.GetTText("Panel/Text_Message");
        m_pShopVList = this.GetTUI<ShopVList>("Panel/Mask/List");
        // The cash listener is added only when login info exists, and OnCashChange(null) shows the
        // current amount at once.
        if (LoginService.hasInstance && LoginService.Instance.loginInfo != null)
        {
			LoginService.Instance.addEventListener("ON_CASH_UPDATE", OnCashChange);
            OnCashChange(null);
        }

        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_SUCCESS", OnPurchaseResult);
        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_FAIL", OnPurchaseResult);
    }

    private void OnPurchaseResult(TEvent pTEvent)
    {
        // Only sets the flag, so the reload happens in the next Update.
        m_bInvalidate = true;
    }

    private void OnCashChange(TEvent pTEvent)
    {
        // "N0" shows the cash with group separators and no decimals.
        m_pCashText.text = LoginService.Instance.loginInfo.home_user_data.base_info.cash.ToString("N0");
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    private void RefreshView()
    {
        m_bInvalidate = false;

        m_pMessageText.gameObject.SetActive(true);
        LM.setText(m_pMessageText, "com@Loading");

        // Listeners are added on every refresh; OnComplete and OnFail each remove both of them.
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.AddEventListener("ON_COMPLETE", OnComplete);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.AddEventListener("ON_FAIL", OnFail);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RetrieveProductList();
    }

    private void OnFail(TEvent pTEvent)
    {
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_FAIL", OnFail);

        // On a load failure the alert's only action closes the shop screen, which is passed to
        // it as the parameter, back to the screen it hid.
        Alert.Show((pParam) =>
        {
            ViewBuildUtil.CloseView(pParam as GameObject);
        }, LM.getText("com@ProductLoadFail"), gameObject, string.Empty);
    }

    private void OnComplete(TEvent pTEvent)
    {
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_FAIL", OnFail);

        m_pShopVList.dataProvider = DataProviderUtil.getDataProvier(TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.GetALLAvailableProductVO());

        // A null or empty provider shows the no-product message; otherwise the message is hidden.
        if (m_pShopVList.dataProvider == null || m_pShopVList.dataProvider.Count <= 0)
        {
            m_pMessageText.gameObject.SetActive(true);
            LM.setText(m_pMessageText, "com@NoProduct");
        }
        else
        {
            m_pMessageText.gameObject.SetActive(false);
        }
    }

    //--------------------------------------------------------------------------
    //  OnClick
    //--------------------------------------------------------------------------
    public void OnCloseBtnClick()
    {
        ViewBuildUtil.CloseView(gameObject);
    }

    void OnDestroy()
    {
        if (LoginService.hasInstance)
        {
			LoginService.Instance.removeEventListener("ON_CASH_UPDATE", OnCashChange);
        }

        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", OnPurchaseResult);
        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_FAIL", OnPurchaseResult);

        // Removes the proxy listeners in case the screen is destroyed while a request is pending.
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_FAIL", OnFail);
    }
}
