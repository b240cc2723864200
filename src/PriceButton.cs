/*
 * Shows a store price, optionally next to a higher original price derived from a markup
 * percentage.
 */
using UnityEngine;
using UnityEngine.UI;

public class PriceButton : MonoBehaviour
{
    private Image m_pImage1;
    private Image m_pImage2;

    private Text m_pOrgText;
    private Text m_pText;

    void Awake()
    {
        m_pImage1 = this.GetTImage("Image_1");
        m_pImage2 = this.GetTImage("Image_2");

        m_pOrgText = this.GetTText("Text_Price_Org");
        m_pText = this.GetTText("Text_Price");
    }

    public void Init(PurchaseIDVO pPurchaseIDVO, int nRatio)
    {
        // A zero ratio shows only the store price and hides both images and the original price.
        if (nRatio == 0)
        {
            m_pImage1.gameObject.SetActive(false);
            m_pImage2.gameObject.SetActive(false);

            m_pOrgText.gameObject.SetActive(false);
            m_pText.gameObject.SetActive(true);

            m_pText.text = pPurchaseIDVO.strPrice;
        }
        else
        {
            m_pImage1.gameObject.SetActive(true);
            m_pImage2.gameObject.SetActive(true);

            m_pOrgText.gameObject.SetActive(true);
            m_pText.gameObject.SetActive(true);

            // The original price is dPrice raised by nRatio percent and shown to two decimals, so
            // 4.99 with a ratio of 100 shows 9.98 after the currency symbol.
            m_pOrgText.text = pPurchaseIDVO.strCurrencySymbol + " " + (pPurchaseIDVO.dPrice * (100d + nRatio) / 100d).ToString("0.00");
            m_pText.text = pPurchaseIDVO.strPrice;
        }
    }
}
