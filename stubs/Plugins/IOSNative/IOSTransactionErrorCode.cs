// Stand-in for the iOS Native plugin's StoreKit error codes (SKErrorCode values), compared with
// ISN_Error.code.
public static class IOSTransactionErrorCode
{
    public const int SKErrorPaymentCancelled = 2;
    public const int SKErrorPaymentNotAllowed = 4;
}
