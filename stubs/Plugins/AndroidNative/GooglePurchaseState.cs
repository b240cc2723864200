// Stand-in for the Android Native plugin's Google Play purchase state.
public enum GooglePurchaseState
{
    PURCHASED
}
