/*
 * Shows the player's act points as a tiered progress bar against the active price box's
 * thresholds, plus an info line, refreshed once per second, with the time left and the points
 * needed for the next tier. A purchase success only sets a dirty flag, and Update rebuilds the
 * view on the next frame. The rebuild reloads the box, picks the tier and restarts the ticking
 * coroutine. When there is no active box, or the points pass the last threshold, the object
 * destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ActivePriceBox : MonoBehaviour
{
    private Coroutine m_pCoroutine;
    private ShopPriceBoxVO m_pShopPriceBoxVO;

    private Slider m_pSlider;
    private Text m_pInfoText;
    private Text m_pLevelText;

    /// <summary>
    /// True from Awake so the first Update builds the view, and set again after each purchase
    /// success.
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

        m_pShopPriceBoxVO = ShopPriceBoxConfProxy.GetInstance.GetActiveShopPriceBoxVO();
        if (m_pShopPriceBoxVO != null)
        {
            // A player without a pay record has no points.
            data.DBPay pPay = LoginService.Instance.loginInfo.home_user_data.pay;
            int nActPoint = pPay != null ? pPay.act_points : 0;

            // pLevelSubsectionList is read as ascending tier thresholds, and below the first one
            // the bar runs from 0. With [100, 300, 600] and 50 points, the bar is 0..100 at 50 and
            // the level is 1.
            if (nActPoint < m_pShopPriceBoxVO.pLevelSubsectionList[0])
            {
                m_pSlider.minValue = 0;
                m_pSlider.maxValue = m_pShopPriceBoxVO.pLevelSubsectionList[0];
                m_pSlider.value = nActPoint;

                m_nLevel = 1;
                LM.setText(m_pLevelText, "AllianceGiftView@Text_Level", m_nLevel);
            }
            else
            {
                bool bContain = false;
                // Index 0 never matches here because the points are already at or above the first
                // threshold, so i - 1 is always at least 0. With [100, 300, 600] and 350 points, i
                // = 2 matches, giving a bar of 300..600 and level 3.
                for (int i = 0; i < m_pShopPriceBoxVO.pLevelSubsectionList.Count; i++)
                {
                    if (nActPoint < m_pShopPriceBoxVO.pLevelSubsectionList[i])
                    {
                        bContain = true;
                        m_pSlider.minValue = m_pShopPriceBoxVO.pLevelSubsectionList[i - 1];
                        m_pSlider.maxValue = m_pShopPriceBoxVO.pLevelSubsectionList[i];
                        m_pSlider.value = nActPoint;

                        m_nLevel = i + 1;
                        LM.setText(m_pLevelText, "AllianceGiftView@Text_Level", m_nLevel);
                        break;
                    }
                }
                if (!bContain)
                {
                    Destroy(gameObject);
                }
            }

            // Stopping the old coroutine first keeps a single info updater running across repeated
            // refreshes.
            if (m_pCoroutine != null)
            {
                StopCoroutine(m_pCoroutine);
            }
            m_pCoroutine = StartCoroutine(OnStartCoroutine());
        }
        else
        {
            Destroy(gameObject);
        }
    }

    IEnumerator OnStartCoroutine()
    {
        while (true)
        {
            // The points to the next tier come from the slider's max minus its value, so this
            // reads the bounds RefreshView set; 600 - 350 shows 250.
            LM.setText(m_pInfoText, "ActivePriceBox@Text", DateUtil.getTimeStr(m_pShopPriceBoxVO.nLeftTime), ((int)(m_pSlider.maxValue - m_pSlider.value)).ToString("N0"));

            yield return new WaitForSeconds(1);
        }
    }

    void OnDestroy()
    {
        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", OnPurchase);
    }

    public void OnInfoBtnClick()
    {
        ShopPriceBoxInfoView.Create().InitView(m_pShopPriceBoxVO, m_nLevel, m_pSlider);
    }
}
