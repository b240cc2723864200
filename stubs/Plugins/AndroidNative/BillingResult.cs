// Stand-in for the Android Native plugin's billing result: response code (BillingResponseCodes),
// message, and the purchase it concerns (purchase and consume results).
public class BillingResult
{
    private readonly int _response;
    private readonly string _message;
    private readonly GooglePurchaseTemplate _purchase;

    public BillingResult(int response, string message, GooglePurchaseTemplate purchase)
    {
        _response = response;
        _message = message;
        _purchase = purchase;
    }

    public BillingResult(int response, string message)
        : this(response, message, null)
    {
    }

    public int response { get { return _response; } }
    public string message { get { return _message; } }
    public GooglePurchaseTemplate purchase { get { return _purchase; } }
    public bool isSuccess { get { return _response == BillingResponseCodes.BILLING_RESPONSE_RESULT_OK; } }
}
