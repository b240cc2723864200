// Stand-in for the iOS Native plugin's StoreKit product: store id, price (as the store formats
// the number) and currency code, as loadStore hands them out.
public class IOSProductTemplate
{
    public string id;
    public string price;
    public string currencyCode;
}
