/*
 * Renders a product row with a title, subtitle, cash amount, price button, up to three gifts and a
 * countdown. onSetData sets only the background; refreshView fills the rest and restarts the
 * countdown, which re-reads data every second. Data that is not a ProductVO destroys the renderer.
 * The buy flow matches the other rank renderers: an unregistered account chooses between
 * continuing the purchase and opening the account view.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShopRank2Rander : ARender
{
    private BitmapFontPanel m_pBitmapFontPanel;
    /// <summary>
    /// Handle for the countdown coroutine, kept so each refreshView can stop the earlier one.
    /// </summary>
    private Coroutine m_pCoroutine;
    private Image m_BGImage;
    private SimpleVList m_pSimpleVList;
    private PriceButton m_pPriceButton;
    private Text m_pNameText;
    private Text m_pSubTitleText;
    private Text m_pTimeText;

    void Awake()
    {
        m_BGImage = this.GetTImage("Mask/Image");
        m_pBitmapFontPanel = this.GetTUI<BitmapFontPanel>("Panel/Panel_Title/BitmapFontPanel");
        m_pNameText = this.GetTText("Panel_Title/Text_Name");
        m_pPriceButton = this.GetTUI<PriceButton>("Button");
        m_pSimpleVList = this.GetTUI<SimpleVList>("Panel/List");
        m_pSubTitleText = this.GetTText("Panel/Panel_Title/Text_SubTitle");
        m_pTimeText = this.GetTText("Panel_Time/Text_Time");
    }

    protected override void onSetData()
    {
        ProductVO pProductVO = data as ProductVO;
        if (pProductVO != null)
        {
            m_BGImage.sprite = TResources.loadSprite("icon/shop/bg/" + pProductVO.nBGResID, "png");
        }
        else
        {
            GameObject.Destroy(gameObject);
        }
    }

    protected override void refreshView()
    {
        ProductVO pProductVO = data as ProductVO;

        // Stopped before the data check, so a refresh with invalid data also ends the old
        // countdown.
        if (m_pCoroutine != null)
            StopCoroutine(m_pCoroutine);

        if (pProductVO != null)
        {
            m_pNameText.text = pProductVO.strTitle;
            m_pSubTitleText.text = pProductVO.strSubTitle;
            m_pBitmapFontPanel.text = pProductVO.nCash.ToString("N0");

            // Gift
            PurchaseGiftVO pPurchaseGiftVO = TInstance<PurchaseGiftConfProxy>.GetInstance.GetPurchaseGiftVOByID(pProductVO.nGiftID);
            if (pPurchaseGiftVO.pGiftVOList.Count > 0)
            {
                // At most three gifts are shown, e.g. five gifts become the first three through
                // GetRange(0, 3).
                if (pPurchaseGiftVO.pGiftVOList.Count > 3)
                {
                    m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pPurchaseGiftVO.pGiftVOList.GetRange(0, 3));
                }
                else
                {
                    m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pPurchaseGiftVO.pGiftVOList);
                }
            }

            PurchaseIDVO pPurchaseIDVO = pProductVO.pPurchaseIDVO;
            if (pPurchaseIDVO != null)
            {
                m_pPriceButton.Init(pPurchaseIDVO, pProductVO.nCashRatio);
            }

            // Both times zero means no time limit; if either is nonzero the countdown runs.
            if (pProductVO.uBeginTime == 0 && pProductVO.uEndTime == 0)
            {
                LM.setText(m_pTimeText, "com@NoTimeLimited");
            }
            else
            {
                m_pCoroutine = StartCoroutine(SetProgressPercent());
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private IEnumerator SetProgressPercent()
    {
        while (true)
        {
            // Data is re-read on each tick, so a new product set on the renderer is used without
            // restarting the coroutine.
            ProductVO pProductVO = data as ProductVO;
            if (pProductVO != null)
            {
                // Time left is the end time minus the server time, e.g. 500 - 440 = 60.
                int nTime = (int)((long)pProductVO.uEndTime - LoginService.Instance.serverTime);

                // At zero or below the renderer is destroyed, but the text is still written in
                // this pass.
                if (nTime <= 0)
                    Destroy(gameObject);

                m_pTimeText.text = DateUtil.getTimeStr(nTime);
            }

            yield return new WaitForSeconds(1);
        }
    }

    //--------------------------------------------------------------------------
    //  Public Methods
    //--------------------------------------------------------------------------
    public void OnBuyBtnClick()
    {
        if (!LoginService.Instance.isRegisterdAccount) 
        {
            Alert.Show(LM.getText("com@PurchaseAccountAlert"), (param) =>{
                AInAppPurchaseManager.GetInstance.Purchase(param as ProductVO);
            }, (param) =>{
                AccountView.create().GetComponent<PreView>().preView = transform.root.gameObject;
            }, data, LM.getText("com@ContinuePurchase"), LM.getText("com@BindAccount"));
        } else {
        AInAppPurchaseManager.GetInstance.Purchase(data as ProductVO);
        }
    }
}
