// Stand-in for the iOS Native plugin's StoreKit manager. No real store: it answers unpaid.
// Records: RegisteredProductIds (addProductId), PurchaseAttempts (product id of every buyProduct).
// loadStore answers on the next frame with success and, as the store's products, the entries of
// TestStoreProducts (a catalogue only a test fills) whose id was added; none by default.
// buyProduct answers on the next frame with a Failed transaction (SKErrorPaymentNotAllowed),
// unless a test has called TestPayNext(productId): then that one purchase is Purchased, with a
// generated transaction id and receipt. Nothing in the game or in a start may call TestPayNext.
using System;
using System.Collections.Generic;
using System.Text;

public class IOSInAppPurchaseManager : ISN_Singleton<IOSInAppPurchaseManager>
{
    public static readonly List<IOSProductTemplate> TestStoreProducts = new List<IOSProductTemplate>();
    public static readonly List<string> RegisteredProductIds = new List<string>();
    public static readonly List<string> PurchaseAttempts = new List<string>();

    private static readonly List<string> s_pPayNext = new List<string>();
    private static int s_nTransactionCounter = 0;

    public event Action<ISN_Result> OnStoreKitInitComplete;
    public event Action<IOSStoreKitResponse> OnTransactionComplete;

    private readonly List<string> m_pProductIds = new List<string>();
    private readonly List<IOSProductTemplate> m_pProducts = new List<IOSProductTemplate>();
    private bool m_bIsWaitingLoadResult;

    /// <summary>Test only: the next buyProduct of this product id is paid.</summary>
    public static void TestPayNext(string productId)
    {
        s_pPayNext.Add(productId);
    }

    public bool IsWaitingLoadResult
    {
        get { return m_bIsWaitingLoadResult; }
    }

    public List<IOSProductTemplate> products
    {
        get { return m_pProducts; }
    }

    public void addProductId(string productId)
    {
        RegisteredProductIds.Add(productId);
        if (!m_pProductIds.Contains(productId))
        {
            m_pProductIds.Add(productId);
        }
    }

    public void loadStore()
    {
        if (m_bIsWaitingLoadResult)
        {
            return;
        }
        m_bIsWaitingLoadResult = true;

        Later(delegate
        {
            m_pProducts.Clear();
            foreach (IOSProductTemplate pProduct in TestStoreProducts)
            {
                if (m_pProductIds.Contains(pProduct.id))
                {
                    m_pProducts.Add(pProduct);
                }
            }
            m_bIsWaitingLoadResult = false;

            if (OnStoreKitInitComplete != null)
            {
                OnStoreKitInitComplete(new ISN_Result(true));
            }
        });
    }

    public void buyProduct(string productId)
    {
        PurchaseAttempts.Add(productId);

        IOSStoreKitResponse pResponse = new IOSStoreKitResponse();
        pResponse.productIdentifier = productId;

        if (s_pPayNext.Remove(productId))
        {
            s_nTransactionCounter++;
            pResponse.state = InAppPurchaseState.Purchased;
            pResponse.transactionIdentifier = (1000000000L + s_nTransactionCounter).ToString();
            string strReceipt = "{\"product_id\":\"" + productId + "\",\"transaction_id\":\"" + pResponse.transactionIdentifier
                + "\",\"purchase_date_ms\":\"" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "\"}";
            pResponse.receipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(strReceipt));
        }
        else
        {
            pResponse.state = InAppPurchaseState.Failed;
            pResponse.transactionIdentifier = string.Empty;
            pResponse.receipt = string.Empty;
            pResponse.error = new ISN_Error(IOSTransactionErrorCode.SKErrorPaymentNotAllowed, "Payment not made");
        }

        Later(delegate
        {
            if (OnTransactionComplete != null)
            {
                OnTransactionComplete(pResponse);
            }
        });
    }
}
