// Stand-in for the TalkingData Game Analytics SDK's payment tracking. Nothing is sent.
// Records: ChargeRequests, one entry per OnChargeRequest:
// { orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType };
// ChargeSuccesses, the order id of every OnChargeSuccess.
using System.Collections.Generic;

public class TDGAVirtualCurrency
{
    public static readonly List<object[]> ChargeRequests = new List<object[]>();
    public static readonly List<string> ChargeSuccesses = new List<string>();

    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
    {
        ChargeRequests.Add(new object[] { orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType });
    }

    public static void OnChargeSuccess(string orderId)
    {
        ChargeSuccesses.Add(orderId);
    }
}
