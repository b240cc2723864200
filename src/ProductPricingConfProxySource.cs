/*
 * Builds one ProductPricingVO per tier, with rows that share a tier merged into it as
 * currency-to-price entries. For example, rows (1, USD, 0.99) and (1, EUR, 1.09) give a single
 * tier-1 VO with two prices.
 */
using System.Globalization;
using XmlParser;

/// <summary>
/// The data part of ProductPricingConfProxy: reads the price tiers from
/// conf/conf_productpricing_c.xml, one row per tier and currency.
/// </summary>
public partial class ProductPricingConfProxy
{
    public void SetSource()
    {
        // Each call starts a fresh dictionary, so reloading drops the earlier tiers.
        m_pDictionary = new System.Collections.Generic.Dictionary<int, ProductPricingVO>();
        string strXml = TResources.loadText("conf/conf_productpricing_c", "xml");

        XMLParser pXMLParser = new XMLParser();
        XMLNode pXMLNode = pXMLParser.Parse(strXml);

        XMLNodeList pXMLNodeList = pXMLNode.GetNodeList("Conf_ProductPricing_Tab>0>Conf_ProductPricing");
        foreach (XMLNode pNode in pXMLNodeList)
        {
            // int.Parse throws on a non-numeric tier.
            int nTier = int.Parse(pNode.GetValue("productpricing_tier>0>_text"));
            string strCurrency = pNode.GetValue("productpricing_currency>0>_text");
            // InvariantCulture makes "0.99" parse the same whatever the device's locale is.
            double dPrice = double.Parse(pNode.GetValue("productpricing_price>0>_text"), CultureInfo.InvariantCulture);

            ProductPricingVO pProductPricingVO;
            if (!m_pDictionary.TryGetValue(nTier, out pProductPricingVO))
            {
                pProductPricingVO = new ProductPricingVO();
                pProductPricingVO.nTier = nTier;
                m_pDictionary[nTier] = pProductPricingVO;
            }
            // A repeated tier and currency pair keeps the last row's price.
            pProductPricingVO.pPricingDirectory[strCurrency] = dPrice;
        }
    }
}
