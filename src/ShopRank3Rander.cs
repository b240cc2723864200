/*
 * Renders a product row with a background, two theme images, texts, a price button, a gift list
 * and a countdown. onSetData loads and sizes the three images, refreshView fills the texts, the
 * price button and the timer, and then calls LoadGift. LoadGift shows either the first three gifts
 * or all of them, depending on a toggle that the more button flips. Data that is not a ProductVO
 * destroys the renderer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShopRank3Rander : ARender
{
    private BitmapFontPanel m_pBitmapFontPanel;
    private Coroutine m_pCoroutine;
    private Image m_BGImage;
    private Image m_pMainThemeImage;
    private Image m_pThemeImage;
    private SimpleVList m_pSimpleVList;
    private PriceButton m_pPriceButton;
    private Text m_pNameText;
    private Text m_pSubTitleText;
    private Text m_pTimeText;

    /// <summary>
    /// False shows three gifts, true shows all; the value is kept across refreshView calls.
    /// </summary>
    private bool m_bIsLoadALL;

    void Awake()
    {
        m_BGImage = this.GetTImage("Mask/Image");
        m_pMainThemeImage = this.GetTImage("Image_MainTheme");
        m_pThemeImage = this.GetTImage("Image_Theme");
        m_pBitmapFontPanel = this.GetTUI<BitmapFontPanel>("Panel/Panel_Title/BitmapFontPanel");
        m_pPriceButton = this.GetTUI<PriceButton>("Button");
        m_pNameText = this.GetTText("Panel_Name/Text_Name");
        m_pSimpleVList = this.GetTUI<SimpleVList>("Panel/Panel/List");
        m_pSubTitleText = this.GetTText("Panel/Panel_Title/Text_SubTitle");
        m_pTimeText = this.GetTText("Panel_Time/Text_Time");
    }

    protected override void onSetData()
    {
        ProductVO pProductVO = data as ProductVO;
        if (pProductVO != null)
        {
            m_BGImage.sprite = TResources.loadSprite("icon/shop/bg/" + pProductVO.nBGResID, "png");
            m_pMainThemeImage.sprite = TResources.loadSprite("icon/shop/maintheme/" + pProductVO.nMainThemeResID, "png");
            m_pThemeImage.sprite = TResources.loadSprite("icon/shop/theme/" + pProductVO.nThemeResID, "png");

            // The theme images take their sprite's pixel size; the background keeps its layout
            // size.
            m_pMainThemeImage.SetNativeSize();
            m_pThemeImage.SetNativeSize();
        }
        else
        {
            GameObject.Destroy(gameObject);
        }
    }

    protected override void refreshView()
    {
        ProductVO pProductVO = data as ProductVO;

        // Stopped before the data check, so invalid data also ends the old countdown.
        if (m_pCoroutine != null)
            StopCoroutine(m_pCoroutine);

        if (pProductVO != null)
        {
            m_pNameText.text = pProductVO.strTitle;
            m_pSubTitleText.text = pProductVO.strSubTitle;
            m_pBitmapFontPanel.text = pProductVO.nCash.ToString("N0");

            PurchaseIDVO pPurchaseIDVO = pProductVO.pPurchaseIDVO;
            if (pPurchaseIDVO != null)
            {
                m_pPriceButton.Init(pPurchaseIDVO, pProductVO.nCashRatio);
            }

            if (pProductVO.uBeginTime == 0 && pProductVO.uEndTime == 0)
            {
                LM.setText(m_pTimeText, "com@NoTimeLimited");
            }
            else
            {
                m_pCoroutine = StartCoroutine(SetProgressPercent());
            }

            // Gifts load last, after the price and timer are set.
            LoadGift();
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
            ProductVO pProductVO = data as ProductVO;

            if (pProductVO != null)
            {
                // Time left is the end time minus the server time, e.g. 500 - 440 = 60; at zero or
                // below the renderer is destroyed.
                int nTime = (int)((long)pProductVO.uEndTime - LoginService.Instance.serverTime);

                if (nTime <= 0)
                    Destroy(gameObject);

                m_pTimeText.text = DateUtil.getTimeStr(nTime);
            }

            yield return new WaitForSeconds(1);
        }
    }

    private void LoadGift()
    {
        // Only reached when data is a ProductVO, either from refreshView or from the more button
        // on a live renderer.
        ProductVO pProductVO = data as ProductVO;
        PurchaseGiftVO pPurchaseGiftVO = TInstance<PurchaseGiftConfProxy>.GetInstance.GetPurchaseGiftVOByID(pProductVO.nGiftID);

        // Example: with five gifts, the toggle off shows 3 and on shows 5; with two gifts, 2 are
        // shown either way.
        if (m_bIsLoadALL || pPurchaseGiftVO.pGiftVOList.Count <= 3)
        {
            m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pPurchaseGiftVO.pGiftVOList);
        }
        else
        {
            m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pPurchaseGiftVO.pGiftVOList.GetRange(0,3));
        }
    }

    //--------------------------------------------------------------------------
    //  OnClick
    //--------------------------------------------------------------------------
    public void OnMoreBtnClick()
    {
        // Each click flips between the three-gift view and the full list and reloads at once.
        m_bIsLoadALL = !m_bIsLoadALL;
        LoadGift();
    }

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
