using System.Collections.Generic;

/// <summary>
/// Google Play billing (Android Native plugin), the store AInAppPurchaseManager.GetInstance
/// builds on every platform but iPhone. Initialize registers the configured store products and
/// connects to the store; the connection result completes the init. A purchase is made with the
/// server's order serial as payload; a paid purchase sends its receipt (the purchase JSON) to the
/// server (ReqGetBuyResult) and is consumed once the server confirms it; an unpaid or cancelled
/// one ends the purchase with ON_PURCHASE_FAIL. Platform type 2 is sent with every order.
/// </summary>
public class GoogleInAPPPurchaseManager : AInAppPurchaseManager
{
    private string m_strPendingSku;

    public GoogleInAPPPurchaseManager()
    {
    }

    protected override void OnInitialize()
    {
        m_nPlatformType = 2;

        PurchaseIDConfProxy pConf = PurchaseIDConfProxy.GetInstance;
        if (!pConf.IsInit)
        {
            pConf.Initialize();
        }
        foreach (KeyValuePair<int, PurchaseIDVO> pPair in pConf.pDictionary)
        {
            AndroidInAppPurchaseManager.instance.addProduct(pPair.Value.strPurchaseID);
        }

        AndroidInAppPurchaseManager.instance.ActionBillingSetupFinished += OnBillingSetupFinished;
        AndroidInAppPurchaseManager.instance.ActionProductPurchased += OnProductPurchased;
        AddEventListener(ON_PURCHASE_SUCCESS, OnPurchaseSuccess);
        AndroidInAppPurchaseManager.instance.loadStore();
    }

    protected override void OnDispose()
    {
        if (AndroidInAppPurchaseManager.HasInstance)
        {
            AndroidInAppPurchaseManager.instance.ActionBillingSetupFinished -= OnBillingSetupFinished;
            AndroidInAppPurchaseManager.instance.ActionProductPurchased -= OnProductPurchased;
        }
        RemoveEventListener(ON_PURCHASE_SUCCESS, OnPurchaseSuccess);
        base.OnDispose();
    }

    private void OnBillingSetupFinished(BillingResult pResult)
    {
        AndroidInAppPurchaseManager.instance.ActionBillingSetupFinished -= OnBillingSetupFinished;
        DebugUtil.Log("GoogleInAPPPurchaseManager - billing setup: " + pResult.message);
        OnInitializeComplete(pResult.isSuccess);
    }

    protected override void OnPurchase(string strID, string strDeveloperPayload)
    {
        m_strPendingSku = strID;
        AndroidInAppPurchaseManager.instance.purchase(strID, strDeveloperPayload);
    }

    private void OnProductPurchased(BillingResult pResult)
    {
        DebugUtil.Log("GoogleInAPPPurchaseManager - purchase: " + pResult.message);

        GooglePurchaseTemplate pPurchase = pResult.purchase;
        // A purchase paid earlier but never confirmed by the server is still owned: its receipt
        // is sent again instead of buying twice.
        if (pResult.response == BillingResponseCodes.BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED && m_strPendingSku != null)
        {
            pPurchase = AndroidInAppPurchaseManager.instance.inventory.GetPurchaseDetails(m_strPendingSku);
        }

        if (pPurchase != null)
        {
            ReqGetBuyResult(pPurchase.originalJson, System.Guid.NewGuid().ToString());
            return;
        }

        m_strPendingSku = null;
        m_bIsPurchasing = false;
        pPayInfo = new data.PayInfo();
        DispatchEvent(ON_PURCHASE_FAIL);
    }

    /// <summary>
    /// The server has granted the purchase: it is consumed so the product can be bought again.
    /// </summary>
    private void OnPurchaseSuccess(TEvent pTEvent)
    {
        if (m_strPendingSku != null)
        {
            AndroidInAppPurchaseManager.instance.consume(m_strPendingSku);
            m_strPendingSku = null;
        }
    }
}
