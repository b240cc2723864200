/*
 * Downloads the recharge-goods XML from GameConfig.PURCHASE_CONF_URL, parses it into ProductVO
 * entries keyed by ID, and filters them for the shop. RetrieveProductList starts a load unless
 * recent data is cached or a load is already running. OnError retries after a delay up to
 * m_nMaxTryTimes, and OnSuccess hands the text to SetSource, which dispatches ON_COMPLETE. Each
 * public reader restarts the load when not initialized or after a failure, without waiting for it.
 * GetALLAvailableProductVO applies purchase-history, level-gated dependency and time-window rules,
 * then sorts.
 */
using XmlParser;
using System.Collections.Generic;

public class ProductConfProxy : TInstanceWithEventDispatcher<ProductConfProxy>
{
    public const string ON_COMPLETE = "ON_COMPLETE";
    public const string ON_FAIL = "ON_FAIL";

    private Dictionary<int, ProductVO> m_pProductDictionary;

    private bool m_bLoadFail;
    private bool m_bLoading;
    /// <summary>
    /// Failures since the last success; only OnSuccess resets it.
    /// </summary>
    private int m_nTryTimes;
    private uint m_uLastRetrieveTime;
    /// <summary>
    /// Maximum consecutive attempts before ON_FAIL is dispatched.
    /// </summary>
    private int m_nMaxTryTimes = 5;
    public bool bLoadFail
    {
        get { return m_bLoadFail; }
    }

    public bool bLoading
    {
        get { return m_bLoading; }
    }

    protected override void OnInitialize()
    {
        RetrieveProductList();
    }

    /// <summary>
    /// 获取商品数据，300秒有效
    /// </summary>
    public void RetrieveProductList()
    {
        // Cached data is reused if the last successful parse is under 300000 TimeUtil.GetTimeStamp
        // units old and holds at least one product; callers still get ON_COMPLETE.
        if (TimeUtil.GetTimeStamp() - m_uLastRetrieveTime < 300000 && m_pProductDictionary.Count > 0)
        {
            DispatchEvent(ON_COMPLETE);
            return;
        }

        // A load already in flight is not duplicated; its own callbacks will report.
        if (m_bLoading)
        {
            return;
        }
        m_bLoading = true;
        LoadManager.GetInstance.Load(GameConfig.PURCHASE_CONF_URL + "conf_rechargegoods_s.xml", OnSuccess, null, LoadFileType.TXT, 2, OnError);
    }

    private void OnError(LoadRequest pLoadRequest)
    {
        m_bLoading = false;
        DebugUtil.Log("PurchaseIDConfProxy - LoadFail URL : " + pLoadRequest.strRequestURL);
        m_nTryTimes++;
        // The fifth consecutive error sets m_bLoadFail and dispatches ON_FAIL. The counter is not
        // reset there, so a later reload started by a reader goes straight to ON_FAIL on its first
        // error instead of retrying.
        if (m_nTryTimes >= m_nMaxTryTimes)
        {
            m_bLoadFail = true;
            m_bLoading = false;
            DispatchEvent(ON_FAIL);
        }
        else
        {
            // Earlier errors schedule another attempt through DelayCall with 5f.
            DelayCall.call(OnDelay, 5f);
        }
    }

    private void OnDelay(object pObject)
    {
        // A failure declared in the meantime stops the pending retry.
        if (m_bLoadFail)
        {
            return;
        }
        RetrieveProductList();
    }

    private void OnSuccess(LoadParam pLoadParam)
    {
        m_bIsInit = true;
        m_bLoading = false;
        m_bLoadFail = false;
        m_nTryTimes = 0;
        DebugUtil.Log("ProductConfProxy - LoadSuccess URL : " + pLoadParam.strURL);
        try
        {
            SetSource(pLoadParam.strText);
        }
        catch (System.Exception)
        {
            // A parse error marks the data failed so the next reader reloads, and the exception is
            // then rethrown.
            m_bIsInit = false;
            m_bLoadFail = true;
            DebugUtil.LogError("ProductConfProxy - SetSource Fail!");
            throw;
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="strXml"></param>
    public void SetSource(string strXml)
    {
        // The new dictionary is assigned before parsing, so a parse error leaves only the rows
        // read so far; a repeated ID keeps the later row.
        m_pProductDictionary = new Dictionary<int, ProductVO>();

        XMLParser pXMLParser = new XMLParser();
        XMLNode pXMLNode = pXMLParser.Parse(strXml);

        XMLNodeList pXMLNodeList = pXMLNode.GetNodeList("Conf_RichargeGoods_Tab>0>Conf_RichargeGoods");
        foreach (XMLNode pNode in pXMLNodeList)
        {
            ProductVO pProductVO = new ProductVO();
            // Each numeric column uses int.Parse or uint.Parse, so one empty or non-numeric cell
            // throws and aborts the whole table.
            pProductVO.nID = int.Parse(pNode.GetValue("richargegoods_id>0>_text"));

            //bg: 背景   main_theme：主标题+副标题  theme：商品的主题图片
            pProductVO.nBGResID = int.Parse(pNode.GetValue("richargegoods_resid>0>_text"));
            pProductVO.nMainThemeResID = int.Parse(pNode.GetValue("richargegoods_inforesid>0>_text"));
            pProductVO.nThemeResID = int.Parse(pNode.GetValue("richargegoods_markid>0>_text"));
            pProductVO.nBannerresID = int.Parse(pNode.GetValue("richargegoods_bannerresid>0>_text"));

            pProductVO.nRank = int.Parse(pNode.GetValue("richargegoods_rank>0>_text"));
            pProductVO.nCanBuyTimes = int.Parse(pNode.GetValue("richargegoods_isunique>0>_text"));
            pProductVO.uBeginTime = uint.Parse(pNode.GetValue("richargegoods_begintime>0>_text"));
            pProductVO.uEndTime = uint.Parse(pNode.GetValue("richargegoods_endtime>0>_text"));
            pProductVO.nGiftID = int.Parse(pNode.GetValue("richargegoods_richargegift>0>_text"));

            pProductVO.strTitle = LMForConf.combinLang(pNode.GetValue("richargegoods_title>0>_text"), pNode);
            pProductVO.strSubTitle = LMForConf.combinLang(pNode.GetValue("richargegoods_subtitle>0>_text"), pNode);

            pProductVO.nCashRatio = int.Parse(pNode.GetValue("richargegoods_ratio>0>_text"));
            pProductVO.nCash = int.Parse(pNode.GetValue("richargegoods_getcashclient>0>_text"));
            pProductVO.nPurchaseID = int.Parse(pNode.GetValue("richargegoods_richargeid>0>_text"));

            // These '|'-separated numbers are matched against the player's pay.product_level list
            // when filtering.
            pProductVO.pShowRelyonList = SplitToList.Split<int>(pNode.GetValue("richargegoods_showgoods>0>_text"), '|');
            pProductVO.pHideRelyonList = SplitToList.Split<int>(pNode.GetValue("richargegoods_hidegoods>0>_text"), '|');

            pProductVO.nAnimatorID = int.Parse(pNode.GetValue("richargegoods_showimages>0>_text"));

            m_pProductDictionary[pProductVO.nID] = pProductVO;
        }

        m_uLastRetrieveTime = TimeUtil.GetTimeStamp();
        DispatchEvent(ON_COMPLETE);
    }

    public Dictionary<int, ProductVO> pDictionary
    {
        get
        {
            // The getter never returns null; an empty dictionary is created if nothing has loaded.
            if (!m_bIsInit || m_bLoadFail)
            {
                RetrieveProductList();
            }

            if (m_pProductDictionary == null)
            {
                m_pProductDictionary = new Dictionary<int, ProductVO>();
            }
            return m_pProductDictionary;
        }
    }

    /// <summary>
    /// 获取一个商品数据VO
    /// </summary>
    /// <param name="nID"></param>
    /// <returns></returns>
    public ProductVO GetProductVOByID(int nID)
    {
        if (!m_bIsInit || m_bLoadFail)
        {
            RetrieveProductList();
        }

        // While the first load runs this dictionary may still be null: no offer is found then.
        if (m_pProductDictionary != null && m_pProductDictionary.ContainsKey(nID))
        {
            return m_pProductDictionary[nID];
        }
        return null;
    }

    /// <summary>
    /// 获取可用的ProductVO
    /// </summary>
    /// <returns></returns>
    public List<ProductVO> GetALLAvailableProductVO()
    {
        if (!m_bIsInit || m_bLoadFail)
        {
            RetrieveProductList();
        }

        int nBoughtRelyonCount = 0;
        int nBoughtHidenCount = 0;
        int nNoneBoughtRelyonCount = 0;
        int nTimeRelyonCount = 0;
        List<ProductVO> pProductVOList = new List<ProductVO>();
        // The loop iterates over a copy of the values, and each return inside the lambda only
        // skips that product.
        new List<ProductVO>(pDictionary.Values).ForEach((ProductVO pProductVO) =>
        {
            int nLevel = LoginService.Instance.loginInfo.home_user_data.base_info.level;
            data.DBPay pPay = LoginService.Instance.loginInfo.home_user_data.pay;

            // pPay may be null here: a player without a pay record has bought nothing.
            if (pProductVO.nCanBuyTimes != 0 && pPay != null && pPay.product_id.IndexOf(pProductVO.nID) != -1)
            {
                // Limited products already listed in pay.product_id are dropped before any other
                // rule.
                nBoughtRelyonCount++;
                return;
            }

            // 1 达到配置等级之后无限制充值
            if (nLevel < ParamConfProxy.instance.GetIntParam("show_pay_unlimited_level"))
            {
                // Below the show_pay_unlimited_level parameter, a product is shown only if its
                // show list is empty or any listed ID is in pay.product_level. It is then hidden
                // if any hide-list ID is there. At or above that level, these checks are skipped.
                bool bShowReady = false;
                if (pProductVO.pShowRelyonList.Count > 0)
                {
                    foreach (int nID in pProductVO.pShowRelyonList)
                    {
                        if (pPay != null && pPay.product_level.IndexOf(nID) != -1)
                        {
                            bShowReady = true;
                        }
                    }
                }
                else
                {
                    bShowReady = true;
                }

                // 2 有显示的依赖已经购买，则再判断隐藏
                if (bShowReady)
                {
                    if (pProductVO.pHideRelyonList.Count > 0)
                    {
                        foreach (int nID in pProductVO.pHideRelyonList)
                        {
                            if (pPay != null && pPay.product_level.IndexOf(nID) != -1)
                            {
                                nBoughtHidenCount++;
                                return;
                            }
                        }
                    }
                }
                // 3 没购买依赖,则不显示
                else
                {
                    nNoneBoughtRelyonCount++;
                    return;
                }
            }

            // 时间判断
            if (pProductVO.uBeginTime == 0 && pProductVO.uEndTime == 0)
            {
                // Begin and end both 0 means no time limit.
                pProductVOList.Add(pProductVO);
            }
            else
            {
                uint uServerTime = (uint)LoginService.Instance.serverTime;
                // Otherwise the server time must lie strictly between them: with begin 100 and end
                // 200, 150 passes while 100 and 200 do not.
                if (pProductVO.uBeginTime < uServerTime && pProductVO.uEndTime > uServerTime)
                {
                    pProductVOList.Add(pProductVO);
                }
                else
                {
                    nTimeRelyonCount++;
                }
            }
        });

        DebugUtil.Log("已购买 : " + nBoughtHidenCount);
        DebugUtil.Log("购买过被隐藏 : " + nBoughtRelyonCount);
        DebugUtil.Log("没购买依赖被隐藏 : " + nNoneBoughtRelyonCount);
        DebugUtil.Log("时间不匹配被隐藏 : " + nTimeRelyonCount);
        // Sorts with ProductVO.CompareTo, putting higher nRank first and then lower nCash.
        pProductVOList.Sort();
        return pProductVOList;
    }
}
