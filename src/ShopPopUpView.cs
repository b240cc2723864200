/*
 * Shows one product offer as a popup that can exist only once at a time: Create returns null
 * instead of a view when a popup already exists, when the purchase manager is not initialised, or
 * when either config proxy failed to load. InitView either takes a product directly or shows a
 * loading panel, asks the product config proxy for its list and shows the first available product.
 * RefreshView fills the images, texts, price button and gift list, and starts a one-second
 * countdown when the offer has a time limit. The popup destroys itself on any purchase success, a
 * close click, a failed or empty load, a missing product or an expired offer. OnDestroy clears the
 * shared instance and removes every listener the popup may have added.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq;

public class ShopPopUpView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; Create checks it to refuse a second popup.
    /// </summary>
    private static ShopPopUpView m_pInstance;
    private BitmapFontPanel m_pBitmapFontPanel;
    /// <summary>
    /// Countdown handle, kept so RefreshView can stop the previous timer before it may start a new
    /// one.
    /// </summary>
    private Coroutine m_pCoroutine;
    private Image m_BGImage;
    private Image m_pMainThemeImage;
    private Image m_pThemeImage;
    private SimpleVList m_pSimpleVList;
    private PriceButton m_pPriceButton;
    private Text m_pNameText;
    private Text m_pSubTitleText;
    private Text m_pTimeText;
    private GameObject m_pLoadPanel;

    /// <summary>
    /// Null until InitView supplies a product or OnResult takes the first available one.
    /// </summary>
    private ProductVO m_pProductVO;

    public static ShopPopUpView Instance
    {
        get
        {
            return m_pInstance;
        }
    }

    public static ShopPopUpView Create()
    {
        // Returns null rather than the open popup, so callers must check the result before calling
        // InitView.
        if (Instance != null)
            return null;

        if (!AInAppPurchaseManager.GetInstance.IsInit)
            return null;

        // 로드 실패한 경우
        if (TInstanceWithEventDispatcher<PurchaseIDConfProxy>.GetInstance.bLoadFail || TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.bLoadFail)
            return null;

        // The ShopPopUpView component is read from the root of the instantiated prefab.
        GameObject pPrefab = Resources.Load<GameObject>("ui/shop/ShopPopUpView");
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;
        return pGameObject.GetComponent<ShopPopUpView>();
    }

    void Awake()
    {
        // Registered in Awake, so Instance is set as soon as Create instantiates the prefab.
        m_pInstance = this;

        m_BGImage = this.GetTImage("Mask/Image");
        m_pMainThemeImage = this.GetTImage("Image_MainTheme");
        m_pThemeImage = this.GetTImage("Image_Theme");
        m_pBitmapFontPanel = this.GetTUI<BitmapFontPanel>("Panel/Panel_Title/BitmapFontPanel");
        m_pPriceButton = this.GetTUI<PriceButton>("Button");
        m_pNameText = this.GetTText("Panel_Name/Text_Name");
        m_pSimpleVList = this.GetTUI<SimpleVList>("Panel/Panel/Mask/List");
        m_pSubTitleText = this.GetTText("Panel/Panel_Title/Text_SubTitle");
        m_pTimeText = this.GetTText("Panel_Time/Text_Time");
        m_pLoadPanel = this.GetTGameObject("Panel_Load");

        // The handler ignores the event payload, so a success for any product closes the popup.
        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_SUCCESS", OnPurchaseResult);
    }

    private void OnPurchaseResult(TEvent pTEvent)
    {
        Destroy(gameObject);
    }

    //--------------------------------------------------------------------------
    //  Public Methods
    //--------------------------------------------------------------------------
    public void InitView(ProductVO pProductVO = null)
    {
        // With no product, both listeners are added before RetrieveProductList, so a result
        // dispatched during that call still reaches OnResult.
        if (pProductVO == null)
        {
            m_pLoadPanel.SetActive(true);
            TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.AddEventListener("ON_COMPLETE", OnResult);
            TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.AddEventListener("ON_FAIL", OnResult);
            TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RetrieveProductList();

            return;
        }

        m_pProductVO = pProductVO;
        RefreshView();
    }

    //--------------------------------------------------------------------------
    //  Private Methods
    //--------------------------------------------------------------------------
    void OnResult(TEvent pTEvent)
    {
        // Both listeners come off on either outcome, so a later product list request does not call
        // back into this popup.
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_COMPLETE", OnResult);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_FAIL", OnResult);

        // Example: ON_COMPLETE with three available products shows the first one; ON_COMPLETE with
        // none, or ON_FAIL, closes the popup.
        if (pTEvent.name == "ON_COMPLETE" && TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.GetALLAvailableProductVO().Count > 0)
        {
            m_pProductVO = TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.GetALLAvailableProductVO().First();
            RefreshView();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void RefreshView()
    {
        if (m_pProductVO != null)
        {
            m_pLoadPanel.SetActive(false);

            // Sprite paths are built from the numeric resource ids, e.g. nBGResID 12 gives
            // "icon/shop/bg/12".
            m_BGImage.sprite = TResources.loadSprite("icon/shop/bg/" + m_pProductVO.nBGResID, "png");
            m_pMainThemeImage.sprite = TResources.loadSprite("icon/shop/maintheme/" + m_pProductVO.nMainThemeResID, "png");
            m_pThemeImage.sprite = TResources.loadSprite("icon/shop/theme/" + m_pProductVO.nThemeResID, "png");

            // Only the two theme images take their sprite's pixel size; the background keeps its
            // layout size.
            m_pMainThemeImage.SetNativeSize();
            m_pThemeImage.SetNativeSize();

            // Stopped on every refresh; a new countdown starts below only for a time-limited
            // offer.
            if (m_pCoroutine != null)
                StopCoroutine(m_pCoroutine);

            m_pNameText.text = m_pProductVO.strTitle;
            m_pSubTitleText.text = m_pProductVO.strSubTitle;

            // "N0" adds group separators and drops decimals, e.g. 12000 becomes "12,000" in a
            // culture that uses commas.
            m_pBitmapFontPanel.text = m_pProductVO.nCash.ToString("N0");

            PurchaseIDVO pPurchaseIDVO = m_pProductVO.pPurchaseIDVO;
            if (pPurchaseIDVO != null)
            {
                // Without a purchase id the price button is left in its prefab state.
                m_pPriceButton.Init(pPurchaseIDVO, m_pProductVO.nCashRatio);
            }

            // Both times zero means no time limit; if either is nonzero the countdown runs.
            if (m_pProductVO.uBeginTime == 0 && m_pProductVO.uEndTime == 0)
            {
                LM.setText(m_pTimeText, "com@NoTimeLimited");
            }
            else
            {
                m_pCoroutine = StartCoroutine(SetProgressPercent());
            }

            // Gift
            PurchaseGiftVO pPurchaseGiftVO = TInstance<PurchaseGiftConfProxy>.GetInstance.GetPurchaseGiftVOByID(m_pProductVO.nGiftID);
            // The list is only given a data provider when there is at least one gift.
            if (pPurchaseGiftVO.pGiftVOList.Count > 0)
            {
                m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(pPurchaseGiftVO.pGiftVOList);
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
            if (m_pProductVO != null)
            {
                // Time left is the end time minus the server time in their shared unit, e.g. 1000
                // - 940 = 60.
                int nTime = (int)((long)m_pProductVO.uEndTime - LoginService.Instance.serverTime);

                // At zero or below the popup is destroyed, but the text is still written in this
                // pass.
                if (nTime <= 0)
                    Destroy(gameObject);

                m_pTimeText.text = DateUtil.getTimeStr(nTime);
            }

            // One tick per second of scaled game time.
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

    public void OnBuyBtnClick()
    {
        // An unregistered account gets a choice: continue buying, with the product passed as the
        // alert parameter, or open the account view, with this popup set as its previous view.
        if (!LoginService.Instance.isRegisterdAccount)
        {
            Alert.Show(LM.getText("com@PurchaseAccountAlert"), (pParam) =>
            {
                AInAppPurchaseManager.GetInstance.Purchase(pParam as ProductVO);
            }, (pParam) =>
            {
                AccountView.create().GetComponent<PreView>().preView = gameObject;
            }, m_pProductVO, LM.getText("com@ContinuePurchase"), LM.getText("com@BindAccount"));
        }
        else
        {
            AInAppPurchaseManager.GetInstance.Purchase(m_pProductVO);
        }
    }

    void OnDestroy()
    {
        m_pInstance = null;

        // Removes the proxy listeners in case the popup is destroyed while a product list request
        // is still pending.
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_COMPLETE", OnResult);
        TInstanceWithEventDispatcher<ProductConfProxy>.GetInstance.RemoveEventListener("ON_FAIL", OnResult);

        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", OnPurchaseResult);
    }
}
