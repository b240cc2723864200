/*
 * Runs a banner carousel of purchasable products ranked above 2, sliding the list to the next
 * banner every five seconds. Start drops the panel when the purchase manager is not initialised or
 * either product config has failed or is still loading. Otherwise it fetches the product list, and
 * it fetches again after each purchase success. OnComplete fills the list and restarts the
 * carousel coroutine, and Update waits until layout gives the panel a width before sizing every
 * banner to it. OnEnable and OnDisable start and stop the carousel with the object's active state.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AdvertPanel : MonoBehaviour
{
    private RectTransform m_pRectTransform;
    private SimpleVList m_pSimpleVList;

    private Coroutine m_pCoroutine;

    /// <summary>
    /// False until Update has sized the banners, and while it is false BeginMove waits five seconds
    /// before its first step.
    /// </summary>
    private bool m_bAdjustSize = false;
    private int m_nCount = 0;
    /// <summary>
    /// Index of the next banner to slide to; it starts at 1 because banner 0 is already in view.
    /// </summary>
    private int m_nIndex = 1;

    void Awake()
    {
        m_pRectTransform = transform.GetComponent<RectTransform>();
        m_pSimpleVList = this.GetTUI<SimpleVList>("Mask/List");
    }

    void Start()
    {
        if (!AInAppPurchaseManager.GetInstance.IsInit)
        {
            Destroy(gameObject);
            return;
        }

        if (PurchaseIDConfProxy.GetInstance.bLoadFail ||
            ProductConfProxy.GetInstance.bLoadFail)
        {
            Destroy(gameObject);
            return;
        }

        if (PurchaseIDConfProxy.GetInstance.bLoading ||
            ProductConfProxy.GetInstance.bLoading)
        {
            Destroy(gameObject);
            return;
        }

        AInAppPurchaseManager.GetInstance.AddEventListener("ON_PURCHASE_SUCCESS", LoadProduct);

        LoadProduct(null);
    }

    /// <summary>
    /// The listeners are added on each call and removed again in OnComplete or OnFail, so only one
    /// reply per fetch is handled.
    /// </summary>
    void LoadProduct(TEvent pTEvent)
    {
        ProductConfProxy.GetInstance.AddEventListener("ON_COMPLETE", OnComplete);
        ProductConfProxy.GetInstance.AddEventListener("ON_FAIL", OnFail);
        ProductConfProxy.GetInstance.RetrieveProductList();
    }

    IEnumerator BeginMove()
    {
        while (true)
        {
            if (!m_bAdjustSize)
            {
                yield return new WaitForSeconds(5);
            }

            // The count is read again on each pass because the list can be reloaded while the
            // coroutine runs, and one banner or none needs no sliding.
            m_nCount = m_pSimpleVList.getRenderNum();
            if (m_nCount <= 1)
            {
                StopCoroutine(BeginMove());
                yield break;
            }

            // Wraps back to the first banner after the last, so with 3 banners the steps go 1, 2,
            // 0, 1.
            if (m_nIndex >= m_nCount)
            {
                m_nIndex = 0;
            }

            // The target x is the negated render x minus half the panel width. For a render at x
            // 900 in a 600-wide panel, that gives -900 - 300 = -1200, tweened over 0.8 seconds.
            float fPos = -m_pSimpleVList.getRenderPos(m_nIndex).x;
            float fOffset = GetComponent<RectTransform>().rect.width / 2;

            m_pSimpleVList.GetComponent<RectTransform>().DOLocalMoveX(fPos - fOffset, 0.8f);

            m_nIndex++;

            yield return new WaitForSeconds(5);
        }
    }

    void OnFail(TEvent pTEvent)
    {
        ProductConfProxy.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_FAIL", OnFail);
        Destroy(gameObject);
    }

    void Update()
    {
        if (!m_bAdjustSize)
        {
            Vector2 v = m_pRectTransform.sizeDelta;

            // sizeDelta stays 0 until layout has run. Each render's width is set to the panel
            // width after every list load, so exactly one banner fills the view.
            if (v.x != 0)
            {
                m_bAdjustSize = true;

                int nCount = m_pSimpleVList.getRenderNum();
                for (int i = 0; i < nCount; i++)
                {
                    ARender pRender = m_pSimpleVList.getRender(i).GetComponent<ARender>();
                    if (pRender != null)
                    {
                        pRender.GetComponent<LayoutElement>().preferredWidth = m_pRectTransform.sizeDelta.x;
                    }
                }
            }
        }
    }

    void OnComplete(TEvent pTEvent)
    {
        ProductConfProxy.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_FAIL", OnFail);

        if (m_pCoroutine != null)
        {
            StopCoroutine(m_pCoroutine);
            m_pCoroutine = null;
        }

        // Only products with nRank above 2 become banners.
        m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(ProductConfProxy.GetInstance.GetALLAvailableProductVO().FindAll((ProductVO pVO) =>
        {
            return pVO.nRank > 2;
        }));

        // With nothing to show, the panel removes itself.
        if (m_pSimpleVList.dataProvider == null || m_pSimpleVList.dataProvider.Count == 0)
        {
            Destroy(gameObject);
            return;
        }

        // Restarts the carousel from the second banner and makes Update size the new renders.
        m_nIndex = 1;
        m_bAdjustSize = false;
        // StartCoroutine needs an active, enabled behaviour; otherwise OnEnable starts the
        // carousel once the panel is enabled.
        if (gameObject.activeSelf && enabled)
        {
            m_pCoroutine = StartCoroutine(BeginMove());
        }
    }

    void OnEnable()
    {
        // The field is null only when no carousel is running, so enabling never starts a second
        // one.
        if (m_pCoroutine == null)
        {
            m_pCoroutine = StartCoroutine(BeginMove());
        }
    }

    void OnDisable()
    {
        if (m_pCoroutine != null)
        {
            StopCoroutine(m_pCoroutine);
            m_pCoroutine = null;
        }
    }

    void OnDestroy()
    {
        AInAppPurchaseManager.GetInstance.RemoveEventListener("ON_PURCHASE_SUCCESS", LoadProduct);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_COMPLETE", OnComplete);
        ProductConfProxy.GetInstance.RemoveEventListener("ON_FAIL", OnFail);
    }
}
