/*
 * Renders a product row in the shop list. onSetData loads the background image from the product's
 * resource id, and refreshView shows the cash amount and the store price text. Data that is not a
 * ProductVO destroys the renderer in either step. The buy button asks an unregistered account
 * whether to continue buying or to bind an account first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopRank1Rander : ARender 
{
    private BitmapFontPanel m_pBitmapFontPanel;
    private Image m_BGImage;
    private Text m_pPriceText;

    void Awake()
    {
        m_BGImage = this.GetTImage("Mask/Image");
        m_pBitmapFontPanel = this.GetTUI<BitmapFontPanel>("Panel/BitmapFontPanel");
        m_pPriceText = this.GetTText("Button/Text_Price");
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
        if (pProductVO != null)
        {
            m_pBitmapFontPanel.text = pProductVO.nCash.ToString("N0");

            PurchaseIDVO pPurchaseIDVO = pProductVO.pPurchaseIDVO;
            if (pPurchaseIDVO != null)
            {
                // The plain price string is shown as-is; without a purchase id the text keeps its
                // prefab value.
                m_pPriceText.text = pPurchaseIDVO.strPrice;
            }
        }
        else
        {
            GameObject.Destroy(gameObject);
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
                    // The previous view is the root of this renderer's hierarchy, so the account
                    // view goes back to the whole screen that holds the list.
                    AccountView.create().GetComponent<PreView>().preView = transform.root.gameObject;
            }, data, LM.getText("com@ContinuePurchase"), LM.getText("com@BindAccount"));
        } else {
        // Data that is not a ProductVO is passed on as null.
        AInAppPurchaseManager.GetInstance.Purchase(data as ProductVO);
        }
    }

}
