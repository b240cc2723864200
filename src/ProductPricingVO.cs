/*
 * One pricing tier: its number, and prices as doubles keyed by string.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProductPricingVO
{
    public int nTier;
    public Dictionary<string,double> pPricingDirectory = new Dictionary<string, double>();
}
