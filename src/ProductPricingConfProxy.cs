/*
 * Holds product pricing tiers keyed by tier number; OnInitialize fills them through SetSource and
 * marks the proxy initialized.
 */
using System.Collections.Generic;
using XmlParser;

public partial class ProductPricingConfProxy : TInstance<ProductPricingConfProxy>
{
    private Dictionary<int, ProductPricingVO> m_pDictionary; 
    public ProductPricingConfProxy()
    {
        Initialize();
    }

    protected override void OnInitialize()
    {
        SetSource();
        m_bIsInit = true;
    }

    /// <summary>
    /// 返回Tier -> ProductPricingVO
    /// </summary>
    public Dictionary<int, ProductPricingVO> pDictionary
    {
        get
        {
            // The dictionary is created on first access, so callers of the property never get
            // null.
            if (m_pDictionary == null)
            {
                m_pDictionary = new Dictionary<int, ProductPricingVO>();
            }
            return m_pDictionary;
        }
    }

    /// <summary>
    /// 获取定价
    /// </summary>
    /// <param name="nTier"></param>
    /// <returns></returns>
    public ProductPricingVO GetProductPricingVOByTier(int nTier)
    {
        // Reads the field directly and throws for a tier with no entry.
        if (m_pDictionary.ContainsKey(nTier))
        {
            return m_pDictionary[nTier];
        }
        else
        {
            throw new System.Exception("无法找到定价,Tier : " + nTier);
        }
    }
}
