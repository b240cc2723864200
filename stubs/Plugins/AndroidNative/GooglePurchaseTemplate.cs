// Stand-in for the Android Native plugin's Google Play purchase: order id, product SKU, the
// developer payload given to purchase, purchase token, time, state, and the purchase data as
// Google Play signs it (originalJson; signature stays empty, nothing signs it here).
public class GooglePurchaseTemplate
{
    public string orderId;
    public string SKU;
    public string developerPayload;
    public string token;
    public long time;
    public GooglePurchaseState state;
    public string originalJson;
    public string signature;
}
