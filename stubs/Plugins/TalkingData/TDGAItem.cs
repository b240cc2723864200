// Stand-in for the TalkingData Game Analytics SDK's item tracking. Nothing is sent.
// Records: Purchases, one entry per OnPurchase: { item, itemNumber, priceInVirtualCurrency };
// Uses, one entry per OnUse: { item, itemNumber }.
using System.Collections.Generic;

public class TDGAItem
{
    public static readonly List<object[]> Purchases = new List<object[]>();
    public static readonly List<object[]> Uses = new List<object[]>();

    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        Purchases.Add(new object[] { item, itemNumber, priceInVirtualCurrency });
    }

    public static void OnUse(string item, int itemNumber)
    {
        Uses.Add(new object[] { item, itemNumber });
    }
}
