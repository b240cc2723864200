// Stand-in for the iOS Native plugin's StoreKit transaction state.
public enum InAppPurchaseState
{
    Purchased,
    Restored,
    Deferred,
    Failed
}
