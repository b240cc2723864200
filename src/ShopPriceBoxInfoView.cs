/*
 * Shows a price box's level, a title and the amount still needed, which is read as the slider's
 * max minus its value. InitView copies the box, the level and the caller's slider range and value,
 * then sets a flag. Update redraws once on the next frame. An active box, one where both times are
 * nonzero, also runs a one-second coroutine that shows its time left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShopPriceBoxInfoView : MonoBehaviour
{
    private Coroutine m_pCoroutine;
    private ShopPriceBoxVO m_pShopPriceBoxVO;
    private Slider m_pSlider;
    private Text m_pInfoText;
    private Text m_pLevelText;
    private Text m_pTitleText;
    /// <summary>
    /// Set by InitView and cleared in RefreshView, so each InitView causes exactly one redraw.
    /// </summary>
    private bool m_bInvalidate;
    private int m_nLevel;

    public static ShopPriceBoxInfoView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/shop/ShopPriceBoxInfoView");
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;
        return pGameObject.GetComponent<ShopPriceBoxInfoView>();
    }

    public void InitView(ShopPriceBoxVO pShopPriceBoxVO, int nLevel, Slider pSlider)
    {
        m_pShopPriceBoxVO = pShopPriceBoxVO;
        m_nLevel = nLevel;
        // The values are copied into this view's own slider, not shared, so later changes to the
        // caller's slider are not reflected here.
        m_pSlider.maxValue = pSlider.maxValue;
        m_pSlider.minValue = pSlider.minValue;
        m_pSlider.value = pSlider.value;
        
        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pInfoText = this.GetTText("Panel/Text_Info");
        m_pLevelText = this.GetTText("Panel/Text_Level");
        m_pSlider = this.GetTSlider("Panel/Slider");
        m_pTitleText = this.GetTText("Panel/Text_Title");
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    private void RefreshView()
    {
        m_bInvalidate = false;

        // Both times must be nonzero for the active layout; if either is zero the box counts as
        // continuing.
        if (m_pShopPriceBoxVO.uBeginTime != 0 && m_pShopPriceBoxVO.uEndTime != 0)
        {
            LM.setText(m_pTitleText, "ShopPriceBoxInfoView@ActivePriceBox1");
            // Any previous ticker is stopped so repeated InitView calls leave only one coroutine
            // running.
            if (m_pCoroutine != null) { StopCoroutine(m_pCoroutine); }
            m_pCoroutine = StartCoroutine(OnStartCoroutine());
        }
        else
        {
            LM.setText(m_pTitleText, "ShopPriceBoxInfoView@ContinuePriceBox1");
            // Example: a max of 5000 and a value of 3200 show "1,800".
            LM.setText(m_pInfoText, "ShopPriceBoxInfoView@ContinuePriceBox2", ((int)(m_pSlider.maxValue - m_pSlider.value)).ToString("N0"));
        }

        LM.setText(m_pLevelText, "AllianceGiftView@Text_Level", m_nLevel);
    }

    private IEnumerator OnStartCoroutine()
    {
        while (true)
        {
            // nLeftTime is re-read on every tick, but nothing in this class counts it down.
            LM.setText(m_pInfoText, "ShopPriceBoxInfoView@ActivePriceBox2", DateUtil.getTimeStr(m_pShopPriceBoxVO.nLeftTime), ((int)(m_pSlider.maxValue - m_pSlider.value)).ToString("N0"));
            yield return new WaitForSeconds(1);
        }
    }

    //--------------------------------------------------------------------------
    //  OnClick
    //--------------------------------------------------------------------------
    public void OnCloseBtnClick()
    {
        Destroy(gameObject);
    }
}
