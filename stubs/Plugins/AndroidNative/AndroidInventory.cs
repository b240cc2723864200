// Stand-in for the Android Native plugin's billing inventory: the store's product details
// (loaded by loadStore) and the purchases owned and not yet consumed.
using System.Collections.Generic;

public class AndroidInventory
{
    private readonly List<GoogleProductTemplate> _products = new List<GoogleProductTemplate>();
    private readonly List<GooglePurchaseTemplate> _purchases = new List<GooglePurchaseTemplate>();

    public List<GoogleProductTemplate> products
    {
        get { return _products; }
    }

    public List<GooglePurchaseTemplate> purchases
    {
        get { return _purchases; }
    }

    public bool IsProductPurchased(string SKU)
    {
        return GetPurchaseDetails(SKU) != null;
    }

    public GooglePurchaseTemplate GetPurchaseDetails(string SKU)
    {
        return _purchases.Find(delegate (GooglePurchaseTemplate p) { return p.SKU == SKU; });
    }
}
