/*
 * Shows the player's normal points as a tiered progress bar against the continue price box's
 * thresholds, with a level label and the points still needed for the next tier. A purchase success
 * only marks the view dirty, and Update rebuilds it on the next frame from the current pay record.
 * When there is no continue box, or the points reach the last threshold, the object destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinuePriceBox : MonoBehaviour
{
    private ShopPriceBoxVO m_pShopPriceBoxVO;

    private Slider m_pSlider;
    private Text m_pInfoText;
    private Text m_pLevelText;

    /// <summary>
    /// True from Awake so the first frame builds the view, and set again by each purchase success.
    /// </summary>
    private bool m_bInvalidate = false;
    private int m_nLevel;

    void Awake()
    {
        m_pInfoText = this.GetTText("Text_Info");
        m_pLevelText = this.GetTText("Text_Level");
        m_pSlider = this.GetTSlider("Slider");

        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_SUCCESS", OnPurchase);
        m_bInvalidate = true;
    }

    void OnPurchase(TEvent pTEvent)
    {
        m_bInvalidate = true;
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    void RefreshView()
    {
        m_bInvalidate = false;

        m_pShopPriceBoxVO = ShopPriceBoxConfProxy.GetInstance.GetContinueShopPriceBoxVO();
        if (m_pShopPriceBoxVO != null)
        {
            // A player without a pay record has no points.
            data.DBPay pPay = LoginService.Instance.loginInfo.home_user_data.pay;
            int nContinuePoint = pPay != null ? pPay.normal_points : 0;

            // Thresholds are read as ascending, and below the first one the bar runs from 0. With
            // [200, 500] and 120 points, the bar is 0..200, the level is 1 and 80 points are still
            // needed.
            if (nContinuePoint < m_pShopPriceBoxVO.pLevelSubsectionList[0])
            {
                m_pSlider.minValue = 0;
                m_pSlider.maxValue = m_pShopPriceBoxVO.pLevelSubsectionList[0];
                m_pSlider.value = nContinuePoint;

                m_nLevel = 1;
                LM.setText(m_pInfoText, "ContinuePriceBox@Text", (m_pShopPriceBoxVO.pLevelSubsectionList[0] - nContinuePoint).ToString("N0"));
                LM.setText(m_pLevelText, "AllianceGiftView@Text_Level", m_nLevel);
            }
            else
            {
                bool bContain = false;
                // Index 0 cannot match because the points are already at or above the first
                // threshold, which keeps i - 1 valid. With [200, 500] and 320 points, i = 1 gives
                // a bar of 200..500, level 2 and 180 points needed.
                for (int i = 0; i < m_pShopPriceBoxVO.pLevelSubsectionList.Count; i++)
                {
                    if (nContinuePoint < m_pShopPriceBoxVO.pLevelSubsectionList[i])
                    {
                        bContain = true;
                        m_pSlider.minValue = m_pShopPriceBoxVO.pLevelSubsectionList[i - 1];
                        m_pSlider.maxValue = m_pShopPriceBoxVO.pLevelSubsectionList[i];
                        m_pSlider.value = nContinuePoint;

                        m_nLevel = i + 1;
                        LM.setText(m_pInfoText, "ContinuePriceBox@Text", (m_pShopPriceBoxVO.pLevelSubsectionList[i] - nContinuePoint).ToString("N0"));
                        LM.setText(m_pLevelText, "AllianceGiftView@Text_Level", m_nLevel);
                        break;
                    }
                }

                // Points at or above every threshold mean no tier remains to show.
                if (!bContain)
                {
                    Destroy(gameObject);
                }
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", OnPurchase);
    }

    public void OnInfoBtnClick()
    {
        // Hands over the box, level and slider as the last refresh left them.
        ShopPriceBoxInfoView.Create().InitView(m_pShopPriceBoxVO, m_nLevel, m_pSlider);
    }
}
