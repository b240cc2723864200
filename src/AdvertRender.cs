/*
 * Fills one carousel banner from a ProductVO: a background sprite picked by banner id, the title,
 * the subtitle, the store price and a time label. Products whose begin and end times are both zero
 * show a no-limit text. Other products get a coroutine that recomputes the remaining time every
 * second against the server time. The render destroys itself when its data is not a ProductVO or
 * when the end time has passed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AdvertRender : ARender
{
    private Coroutine m_pCoroutine;

    private Image m_BGImage;
    private Text m_pPriceText;
    private Text m_pSubTitleText;
    private Text m_pTimeText;
    private Text m_pTitleText;

    void Awake()
    {
        m_BGImage = this.GetTImage("ImageBG");
        m_pPriceText = this.GetTText("Button/Text_Price");
        m_pSubTitleText = this.GetTText("Text_SubTitle");
        m_pTimeText = this.GetTText("Image_Time/Text");
        m_pTitleText = this.GetTText("Text_Title");
    }

    protected override void onSetData()
    {
        refreshView();

        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        ProductVO pProductVO = this.data as ProductVO;

        // Stops the previous countdown so a render that gets new data does not run two timers.
        if (m_pCoroutine != null)
        {
            StopCoroutine(m_pCoroutine);
        }

        if (pProductVO != null)
        {
            m_BGImage.sprite = TResources.loadSprite("icon/shop/bannerre/" + pProductVO.nBannerresID, "png");

            m_pTitleText.text = pProductVO.strTitle;
            m_pSubTitleText.text = pProductVO.strSubTitle;

            PurchaseIDVO pPurchaseIDVO = pProductVO.pPurchaseIDVO;
            if (pPurchaseIDVO != null)
            {
                // Without a purchase id record, the price text keeps whatever it showed before.
                m_pPriceText.text = pPurchaseIDVO.strPrice;
            }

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

    IEnumerator SetProgressPercent()
    {
        while (true)
        {
            ProductVO pProductVO = this.data as ProductVO;

            if (pProductVO != null)
            {
                // Remaining time is the end time minus the server time, for example 1000 - 940 =
                // 60, and zero or less means the offer has ended.
                int nTime = (int)(pProductVO.uEndTime - LoginService.Instance.serverTime);

                if (nTime <= 0)
                {
                    Destroy(gameObject);
                }
                LM.setText(m_pTimeText, "BuffRender@SliderText", DateUtil.getTimeStr(nTime));
            }

            yield return new WaitForSeconds(1);
        }
    }

    public void OnBuyBtnClick()
    {
        // Opens the purchase popup for this banner's product.
        ShopPopUpView.Create().InitView(this.data as ProductVO);
    }
}
