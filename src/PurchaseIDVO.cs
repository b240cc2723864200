/// <summary>
/// One store product: the game's purchase id, the store's product id for this platform and its
/// price. The price starts as the configured one; a store that reports its own price
/// (AppleInAPPPurchaseManager) replaces it through SetPriceData.
/// </summary>
public class PurchaseIDVO
{
    public int nID;

    public string strPurchaseID;

    public double dPrice;

    /// <summary>
    /// Currency code, e.g. "USD".
    /// </summary>
    public string strCurrency;

    public string strCurrencySymbol;

    /// <summary>
    /// Display price: symbol and amount with two decimals, e.g. "$ 4.99".
    /// </summary>
    public string strPrice;

    public void SetPriceData(string strCurrencyCode, double dNewPrice)
    {
        strCurrency = strCurrencyCode;
        dPrice = dNewPrice;
        strCurrencySymbol = LanguageToCurrency.GetInstance.GetSymbolByCurrency(strCurrencyCode);
        strPrice = strCurrencySymbol + " " + dPrice.ToString("0.00");
    }
}
