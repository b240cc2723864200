// Stand-in for the Android Native plugin's Google Play billing manager. No real store: it
// answers unpaid. Every answer comes on the next frame, through the events.
// - addProduct(sku) registers a product; loadStore() connects (ActionBillingSetupFinished, OK)
//   and loads the inventory (ActionRetrieveProducsFinished, OK): as product details, the entries
//   of TestStoreProducts (a catalogue only a test fills) whose SKU was added; none by default.
// - purchase(sku, payload): not connected -> BILLING_UNAVAILABLE; an owned, unconsumed SKU ->
//   ITEM_ALREADY_OWNED; otherwise ERROR ("payment not made"), unless a test has called
//   TestPayNext(sku): then that one purchase succeeds with a generated order, token and purchase
//   JSON, and the SKU is owned until consume(sku). Nothing in the game or in a start may call
//   TestPayNext.
// - consume(sku): ActionProductConsumed, OK with the purchase, or ITEM_NOT_OWNED.
// Records: RegisteredSkus (addProduct), PurchaseAttempts ({ sku, developerPayload } per purchase),
// ConsumedSkus (successful consumes).
using System;
using System.Collections.Generic;
using System.Text;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    public static readonly List<GoogleProductTemplate> TestStoreProducts = new List<GoogleProductTemplate>();
    public static readonly List<string> RegisteredSkus = new List<string>();
    public static readonly List<string[]> PurchaseAttempts = new List<string[]>();
    public static readonly List<string> ConsumedSkus = new List<string>();

    private static readonly List<string> s_pPayNext = new List<string>();
    private static int s_nOrderCounter = 0;

    public event Action<BillingResult> ActionBillingSetupFinished;
    public event Action<BillingResult> ActionRetrieveProducsFinished;
    public event Action<BillingResult> ActionProductPurchased;
    public event Action<BillingResult> ActionProductConsumed;

    private readonly List<string> m_pSkus = new List<string>();
    private readonly AndroidInventory m_pInventory = new AndroidInventory();
    private bool m_bIsConnected;

    /// <summary>Test only: the next purchase of this SKU is paid.</summary>
    public static void TestPayNext(string sku)
    {
        s_pPayNext.Add(sku);
    }

    public AndroidInventory inventory
    {
        get { return m_pInventory; }
    }

    public void addProduct(string sku)
    {
        RegisteredSkus.Add(sku);
        if (!m_pSkus.Contains(sku))
        {
            m_pSkus.Add(sku);
        }
    }

    public void loadStore()
    {
        Later(delegate
        {
            m_bIsConnected = true;
            Raise(ActionBillingSetupFinished, new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_OK, "Setup successful."));

            m_pInventory.products.Clear();
            foreach (GoogleProductTemplate pProduct in TestStoreProducts)
            {
                if (m_pSkus.Contains(pProduct.SKU))
                {
                    m_pInventory.products.Add(pProduct);
                }
            }
            Raise(ActionRetrieveProducsFinished, new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_OK, "Inventory refresh successful."));
        });
    }

    public void purchase(string sku, string developerPayload)
    {
        PurchaseAttempts.Add(new string[] { sku, developerPayload });

        BillingResult pResult;
        if (!m_bIsConnected)
        {
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_BILLING_UNAVAILABLE, "Billing service is not connected.");
        }
        else if (m_pInventory.IsProductPurchased(sku))
        {
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED, "Item already owned: " + sku);
        }
        else if (s_pPayNext.Remove(sku))
        {
            GooglePurchaseTemplate pPurchase = CreatePurchase(sku, developerPayload);
            m_pInventory.purchases.Add(pPurchase);
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_OK, "Purchase successful.", pPurchase);
        }
        else
        {
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_ERROR, "Payment not made: " + sku);
        }

        Later(delegate { Raise(ActionProductPurchased, pResult); });
    }

    public void consume(string sku)
    {
        GooglePurchaseTemplate pPurchase = m_pInventory.GetPurchaseDetails(sku);
        BillingResult pResult;
        if (pPurchase == null)
        {
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED, "Item not owned: " + sku);
        }
        else
        {
            m_pInventory.purchases.Remove(pPurchase);
            ConsumedSkus.Add(sku);
            pResult = new BillingResult(BillingResponseCodes.BILLING_RESPONSE_RESULT_OK, "Consume successful.", pPurchase);
        }

        Later(delegate { Raise(ActionProductConsumed, pResult); });
    }

    private static GooglePurchaseTemplate CreatePurchase(string sku, string developerPayload)
    {
        s_nOrderCounter++;

        GooglePurchaseTemplate pPurchase = new GooglePurchaseTemplate();
        pPurchase.orderId = "GPA." + (1000000000L + s_nOrderCounter).ToString();
        pPurchase.SKU = sku;
        pPurchase.developerPayload = developerPayload;
        pPurchase.token = Guid.NewGuid().ToString("N");
        pPurchase.time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        pPurchase.state = GooglePurchaseState.PURCHASED;
        pPurchase.signature = string.Empty;

        StringBuilder pJson = new StringBuilder();
        pJson.Append("{\"orderId\":").Append(JsonString(pPurchase.orderId));
        pJson.Append(",\"productId\":").Append(JsonString(sku));
        pJson.Append(",\"purchaseTime\":").Append(pPurchase.time);
        pJson.Append(",\"purchaseState\":0");
        pJson.Append(",\"developerPayload\":").Append(JsonString(developerPayload));
        pJson.Append(",\"purchaseToken\":").Append(JsonString(pPurchase.token));
        pJson.Append("}");
        pPurchase.originalJson = pJson.ToString();
        return pPurchase;
    }

    private static string JsonString(string s)
    {
        if (s == null)
        {
            return "\"\"";
        }
        StringBuilder b = new StringBuilder("\"");
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': b.Append("\\\""); break;
                case '\\': b.Append("\\\\"); break;
                case '\n': b.Append("\\n"); break;
                case '\r': b.Append("\\r"); break;
                case '\t': b.Append("\\t"); break;
                default:
                    if (c < ' ')
                    {
                        b.Append("\\u").Append(((int)c).ToString("x4"));
                    }
                    else
                    {
                        b.Append(c);
                    }
                    break;
            }
        }
        return b.Append('"').ToString();
    }

    private static void Raise(Action<BillingResult> pEvent, BillingResult pResult)
    {
        if (pEvent != null)
        {
            pEvent(pResult);
        }
    }
}
