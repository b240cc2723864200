/*
 * Connects the base purchase flow to Apple StoreKit through IOSInAppPurchaseManager. OnInitialize
 * registers every configured purchase ID and loads the store. The store-init callback then reports
 * to the base and copies local prices onto the PurchaseIDVO entries. OnPurchase buys by store ID,
 * and each purchased or restored transaction is handed to a new AppleVerifyPayControler and sent
 * to the server for verification under one fresh GUID. A failed verification returns through
 * VerifyComplete, which offers to mail the order details to support.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class AppleInAPPPurchaseManager : AInAppPurchaseManager
{
    /// <summary>
    /// Support mail body from the latest failed verification; a second failure before the dialog is
    /// answered overwrites it.
    /// </summary>
    private string m_strMessage;
    protected override void OnInitialize()
    {
        base.OnInitialize();
        // Without a loaded, non-empty purchase-ID table there is nothing to register, so init
        // fails at once.
        if (!PurchaseIDConfProxy.GetInstance.IsInit || PurchaseIDConfProxy.GetInstance.bLoadFail || PurchaseIDConfProxy.GetInstance.pDictionary.Count < 1)
        {
            DispatchEvent(ON_INIT_FAIL);
            return;
        }
        // While a store load or the table load is still running, init returns with no event and
        // nothing subscribed.
        if (IOSInAppPurchaseManager.instance.IsWaitingLoadResult || PurchaseIDConfProxy.GetInstance.bLoading)
        {
            return;
        }

        foreach (KeyValuePair<int, PurchaseIDVO> pPair in PurchaseIDConfProxy.GetInstance.pDictionary)
        {
            IOSInAppPurchaseManager.instance.addProductId(pPair.Value.strPurchaseID);
        }

        IOSInAppPurchaseManager.instance.OnStoreKitInitComplete += OnStoreKitInitComplete;
        IOSInAppPurchaseManager.instance.OnTransactionComplete += OnTransactionComplete;

        IOSInAppPurchaseManager.instance.loadStore();
        // Sent to the server as pay_type for Apple trades.
        m_nPlatformType = 1;
    }

    void OnStoreKitInitComplete(ISN_Result pISN_Result)
    {
        // The init callback is one-shot, so it unsubscribes first; the base then subscribes to
        // server messages only on success.
        IOSInAppPurchaseManager.instance.OnStoreKitInitComplete -= OnStoreKitInitComplete;
        OnInitializeComplete(pISN_Result.IsSucceeded);

        if (pISN_Result.IsSucceeded)
        {
            DebugUtil.Log("Inited Successfully. Avaliable Products Count: " + IOSInAppPurchaseManager.instance.products.Count.ToString());

            foreach (IOSProductTemplate pIOSProductTemplate in
                IOSInAppPurchaseManager.instance.products)
            {
                PurchaseIDVO pPurchaseIDVO =
                    PurchaseIDConfProxy.GetInstance.GetPurchaseIDVOByPurchaseID(pIOSProductTemplate.id);
                if (pPurchaseIDVO != null)
                {
                    // Store products with no matching configured ID are skipped; the currency code
                    // is upper-cased and the price string goes through double.Parse.
                    pPurchaseIDVO.SetPriceData(pIOSProductTemplate.currencyCode.ToUpper(),double.Parse(pIOSProductTemplate.price));    
                }
                
            }
        }
        else
        {
            // The native alert appears only when logging is enabled; the log line is always
            // written.
            if (DebugUtil.EnableLog)
            {
                IOSMessage.Create("StoreKit Init Failed", "Error Code: " + pISN_Result.pISN_Error.code + "\nError Description:" + pISN_Result.pISN_Error.description, LM.getText("com@OK"));
            }
            DebugUtil.Log("StoreKit Init Failed.  Error Code: " + pISN_Result.pISN_Error.code + "\nError Description:" + pISN_Result.pISN_Error.description);
        }
    }

    protected override void OnDispose()
    {
        IOSInAppPurchaseManager.instance.OnStoreKitInitComplete -= OnStoreKitInitComplete;
        IOSInAppPurchaseManager.instance.OnTransactionComplete -= OnTransactionComplete;

        base.OnDispose();
    }

    protected override void OnPurchase(string strID, string strDeveloperPayload)
    {
        // The order serial is not passed to StoreKit.
        IOSInAppPurchaseManager.instance.buyProduct(strID);
    }

    //--------------------------------------
    // EVENTS
    //--------------------------------------
    private void OnTransactionComplete(IOSStoreKitResponse pIOSStoreKitResponse)
    {
        DebugUtil.Log("OnTransactionComplete: " + pIOSStoreKitResponse.productIdentifier);
        DebugUtil.Log("OnTransactionComplete: state: " + pIOSStoreKitResponse.state);

        switch (pIOSStoreKitResponse.state)
        {
            case InAppPurchaseState.Purchased:
            case InAppPurchaseState.Restored:
                // The controller is created and holds the GUID before the request goes out, so it
                // is already listening when the buy-result reply with that GUID arrives.
                string strGUID = System.Guid.NewGuid().ToString();
                AppleVerifyPayControler.Create().Verify(pIOSStoreKitResponse, strGUID);
                ReqGetBuyResult(pIOSStoreKitResponse.receipt, strGUID);
                break;
            case InAppPurchaseState.Deferred:
                // A deferred transaction keeps the flag set, so Purchase refuses until a later
                // failure or buy result clears it.
                m_bIsPurchasing = true;
                break;
            case InAppPurchaseState.Failed:
                DebugUtil.Log("Transaction Failed With Error, Code: " + pIOSStoreKitResponse.error.code);
                DebugUtil.Log("Transaction Failed With Error, Description: " + pIOSStoreKitResponse.error.description);
                pPayInfo = new data.PayInfo();
                m_bIsPurchasing = false;
                // A user cancellation shows nothing; with logging enabled, the general response
                // dialog below is shown instead.
                if (pIOSStoreKitResponse.error.code != IOSTransactionErrorCode.SKErrorPaymentCancelled && !DebugUtil.EnableLog)
                {
                    IOSMessage.Create(
                        "Transaction Failed",
                        "Error Code: " + pIOSStoreKitResponse.error.code + "\nError Description:" + pIOSStoreKitResponse.error.description,
                        LM.getText("com@OK"));
                }
                break;
        }

        if (DebugUtil.EnableLog)
        {
            IOSMessage.Create("Store Kit Response", "Product " + pIOSStoreKitResponse.productIdentifier + " State: " + pIOSStoreKitResponse.state);
        }
    }

    public override void VerifyComplete(object pObject, int nResult)
    {
        IOSStoreKitResponse pIOSStoreKitResponse = pObject as IOSStoreKitResponse;
        // Only a non-zero server result counts as a failed verification; success needs nothing
        // here because the base class handles the same reply.
        if (pIOSStoreKitResponse != null && nResult != 0)
        {
            Encoding pEncoding = Encoding.ASCII;

            string str = "Order Information" + "\n";
            str = str + "ProductIdentifier : " + pIOSStoreKitResponse.productIdentifier + "\n";
            str = str + "TransactionIdentifier : " + pIOSStoreKitResponse.transactionIdentifier + "\n";
            str = str + "Error : " + pIOSStoreKitResponse.error + "\n";
            str = str + "State : " + pIOSStoreKitResponse.state + "\n";
            str = str + "Receipt : " + pIOSStoreKitResponse.receipt + "\n";

            m_strMessage = string.Empty;
            m_strMessage = m_strMessage + "LoginName : " + LoginService.Instance.loginInfo.login_name + "\n";
            m_strMessage = m_strMessage + "ID : " + LoginService.Instance.loginInfo.home_user_data.base_info.uin + "\n";
            m_strMessage = m_strMessage + "ServerTime : " + LoginService.Instance.serverTime + "\n";
            m_strMessage = m_strMessage + "SystemTime : " + TimeUtil.GetTimeStamp() + "\n";
            // The order details are ASCII-encoded, so non-ASCII characters become '?', and then
            // Base64-encoded.
            m_strMessage = m_strMessage + "Data : " + Convert.ToBase64String(pEncoding.GetBytes(str));

            IOSDialog.Create(LM.getText("com@ApplePay"), LM.getText("com@AppleVerifyFail") + pIOSStoreKitResponse.transactionIdentifier, LM.getText("com@sendMail"), LM.getText("com@cancelLabel")).OnComplete +=
                new Action<IOSDialogResult>(OnDialogResult);
        }
    }

    private void OnDialogResult(IOSDialogResult pIOSDialogResult)
    {
        // Any answer other than NO sends the mail. The whole message is Base64-encoded once more,
        // so the order details end up encoded twice.
        if (IOSDialogResult.NO != pIOSDialogResult)
        {
            Encoding pEncoding = Encoding.ASCII;
            IOSSocialManager.instance.SendMail(LM.getText("com@ReportProblem"), Convert.ToBase64String(pEncoding.GetBytes(m_strMessage)), GameConfig.support_email);
        }
    }
}
