// Stand-in for the iOS Native plugin's StoreKit transaction result, raised by
// IOSInAppPurchaseManager.OnTransactionComplete.
public class IOSStoreKitResponse
{
    public string productIdentifier;
    public string transactionIdentifier;
    public string receipt;
    public InAppPurchaseState state;
    public ISN_Error error;
}
