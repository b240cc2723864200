/*
 * Shows the first available product as a sprite-sheet animation, with a countdown panel for
 * time-limited offers. Awake fetches the product list, and a fetch also runs after each purchase
 * success. OnResult handles both the complete and the fail replies, so a single listener pair
 * covers either outcome. When the countdown reaches zero, OnResult is called with no event, and
 * that removes the panel. A click opens the purchase popup for the product, or runs the open shop
 * command when the popup is not a ShopPopUpView.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Linq;

public class ShopPanel : MonoBehaviour
{
    private ProductVO m_pProductVO;

    private RuntimeAni m_pRuntimeAni;

    private Coroutine m_pCoroutine;
    private Text m_pTimeText;
    private GameObject m_pTimePanel;

    void Awake()
    {
        m_pRuntimeAni = this.GetTUI<RuntimeAni>("Ani");
        m_pTimeText = this.GetTText("Panel_Time/Text");
        m_pTimePanel = this.GetTGameObject("Panel_Time");

        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_SUCCESS", LoadProduct);
        LoadProduct(null);
    }

    void LoadProduct(TEvent pTEvent)
    {
        ProductConfProxy.GetInstance.AddEventListener("ON_COMPLETE", OnResult);
        // Both replies go to OnResult, which tells them apart by event name.
        ProductConfProxy.GetInstance.AddEventListener("ON_FAIL", OnResult);
        ProductConfProxy.GetInstance.RetrieveProductList();
    }

    void OnResult(TEvent pTEvent)
    {
        ProductConfProxy.GetInstance.RemoveEventListener("ON_COMPLETE", OnResult);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_FAIL", OnResult);

        if (m_pCoroutine != null)
        {
            StopCoroutine(m_pCoroutine);
        }

        // A null event, a failed fetch or an empty product list all remove the panel.
        if (pTEvent != null && pTEvent.name == "ON_COMPLETE" && ProductConfProxy.GetInstance.GetALLAvailableProductVO().Count > 0)
        {
            // Only the first product in the available list is shown.
            m_pProductVO = ProductConfProxy.GetInstance.GetALLAvailableProductVO().First();

            // Any exception while reading the animation settings, such as a missing ShopAniVO,
            // logs a warning and removes the panel.
            try
            {
                ShopAniVO pShopAniVO = m_pProductVO.pShopAniVO;
                // nDuration is divided by 1000 before it is passed on, so 1500 becomes 1.5.
                m_pRuntimeAni.init(pShopAniVO.strPath, pShopAniVO.nNumW, pShopAniVO.nNumH, pShopAniVO.nTotalNum, pShopAniVO.nDuration / 1000f);

                if (m_pProductVO.uBeginTime == 0 && m_pProductVO.uEndTime == 0)
                {
                    m_pTimePanel.SetActive(false);
                }
                else
                {
                    m_pTimePanel.SetActive(true);
                    // StartCoroutine needs an active object, so an inactive panel shows the time
                    // panel without a running countdown.
                    if (gameObject.activeSelf)
                    {
                        m_pCoroutine = StartCoroutine(SetProgressPercent());
                    }
                }
            }
            catch (System.Exception e)
            {
                DebugUtil.LogWarning(e);
                Destroy(gameObject);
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
            if (m_pProductVO != null)
            {
                // Remaining time is the end time minus the server time, checked once per second.
                int nTime = (int)(m_pProductVO.uEndTime - LoginService.Instance.serverTime);

                if (nTime <= 0)
                {
                    OnResult(null);
                    yield break;
                }
                m_pTimeText.text = DateUtil.getTimeStr(nTime);
            }

            yield return new WaitForSeconds(1);
        }
    }

    void OnDestroy()
    {
        ProductConfProxy.GetInstance.RemoveEventListener("ON_COMPLETE", OnResult);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_FAIL", OnResult);
        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", LoadProduct);
    }

    public void OnClick()
    {
        if (m_pProductVO != null)
        {
            ShopPopUpView pView = ShopPopUpView.Create() as ShopPopUpView;
            if (pView != null)
            {
                pView.InitView(m_pProductVO);
            }
            else
            {
                new HandleOpenShopCommand().excute(null);
            }
        }
    }
}
