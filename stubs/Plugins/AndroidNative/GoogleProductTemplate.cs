// Stand-in for the Android Native plugin's Google Play product details: SKU, title, formatted
// price, price in micro-units and currency code.
public class GoogleProductTemplate
{
    public string SKU;
    public string title;
    public string price;
    public long priceAmountMicros;
    public string priceCurrencyCode;
}
